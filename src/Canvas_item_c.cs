/*
 * Item C selection panel, built like the Item B one: buttons 1 to 5 write their number into the
 * shared Controller.item_c, save it under "item_c" and play a click; Close spawns the back prefab
 * and removes this panel.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_item_c : MonoBehaviour {

	public GameObject back;
	public void Start () {

	}

	public void Close () {
		Instantiate (back);
		Destroy (gameObject);
	}

	public void Button_01 () {
		// The value is set in memory and saved at once, so it survives a restart even if the panel
		// is then closed with nothing else done.
		Controller.item_c = 1;
		print ("Item C 01 Selected");
		PlayerPrefs.SetInt ("item_c", Controller.item_c);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_02 () {
		Controller.item_c = 2;
		print ("Item C 02 Selected");
		PlayerPrefs.SetInt ("item_c", Controller.item_c);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_03 () {
		Controller.item_c = 3;
		print ("Item C 03 Selected");
		PlayerPrefs.SetInt ("item_c", Controller.item_c);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_04 () {
		Controller.item_c = 4;
		print ("Item C 04 Selected");
		PlayerPrefs.SetInt ("item_c", Controller.item_c);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_05 () {
		Controller.item_c = 5;
		print ("Item C 05 Selected");
		PlayerPrefs.SetInt ("item_c", Controller.item_c);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
}
