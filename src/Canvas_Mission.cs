/*
 * Shows the current level as a mission title and swaps this canvas for the next or back prefab,
 * playing a click first.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Canvas_Mission : MonoBehaviour {

	public GameObject next;
	public GameObject back;

	public GameObject text_01;

	/// <summary>
	/// "00" pads the level to two digits, so level 3 reads "MISSION 03".
	/// </summary>
	void Start () {
	  
    //TEXTO DE MISION NIVEL ACTUAL  
	  text_01.GetComponent<Text>().text = "MISSION " + Controller.level.ToString ("00");

	}
	
	public void Next () {
		 GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

		Instantiate(next);
		Destroy(gameObject);
	}

	public void Back () {
	 GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

		Instantiate(back);
		Destroy(gameObject);
	}

}
