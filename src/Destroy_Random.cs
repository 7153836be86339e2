/*
 * Random.Range(1,10) yields 1–9; values 1–4 destroy the object at start, a 4-in-9 chance.
 */
using UnityEngine;

public class Destroy_Random : MonoBehaviour {

	public void Start () {
		if(Random.Range (1,10)<5){
		Destroy(gameObject);}
	}

}
