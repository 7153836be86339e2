/*
 * Picks one of five textures at random on start and assigns it to this object's renderer material.
 */
using UnityEngine;

public class Texture_Update : MonoBehaviour {

    public Texture item_c_01, item_c_02, item_c_03, item_c_04, item_c_05; 
	private int material_number;
	public int random_texture = 1;

	public void Start () {
		// The int overload excludes 6, so values 1–5 each map to one texture. Accessing
		// Renderer.material gives this renderer its own material instance, so other objects
		// sharing the material keep their texture.
		random_texture = Random.Range (1, 6);
		if(random_texture == 1){GetComponent<Renderer>().material.mainTexture = item_c_01;}
		if(random_texture == 2){GetComponent<Renderer>().material.mainTexture = item_c_02;}
		if(random_texture == 3){GetComponent<Renderer>().material.mainTexture = item_c_03;}
		if(random_texture == 4){GetComponent<Renderer>().material.mainTexture = item_c_04;}
		if(random_texture == 5){GetComponent<Renderer>().material.mainTexture = item_c_05;}
	}

}
