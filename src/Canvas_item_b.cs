/*
 * Item B selection panel: each numbered button writes its number into the shared
 * Controller.item_b, saves it under the "item_b" key and plays a click, while Close swaps this
 * panel for the back prefab.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_item_b : MonoBehaviour {

	public GameObject back;
	public void Start () {

	}

	public void Close () {
		// The back prefab is spawned before this panel is destroyed, so the menu is replaced
		// rather than just closed.
		Instantiate (back);
		Destroy (gameObject);
	}

	public void Button_01 () {
		// Item_b_Update reads this value when it starts, and in level 1 reads it again every 0.1
		// seconds.
		Controller.item_b = 1;
		print ("Item B 01 Selected");
		PlayerPrefs.SetInt ("item_b", Controller.item_b);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_02 () {
		Controller.item_b = 2;
		print ("Item B 02 Selected");
		PlayerPrefs.SetInt ("item_b", Controller.item_b);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_03 () {
		Controller.item_b = 3;
		print ("Item B 03 Selected");
		PlayerPrefs.SetInt ("item_b", Controller.item_b);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_04 () {
		Controller.item_b = 4;
		print ("Item B 04 Selected");
		PlayerPrefs.SetInt ("item_b", Controller.item_b);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_05 () {
		Controller.item_b = 5;
		print ("Item B 05 Selected");
		PlayerPrefs.SetInt ("item_b", Controller.item_b);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
}
