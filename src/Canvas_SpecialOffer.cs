using UnityEngine;

[System.Serializable]
public class Canvas_SpecialOffer : MonoBehaviour {
	public void Start () {
		Canvas_Main_Menu.canvas_layer = 1;
	}
	public void Close () {
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Canvas_Main_Menu.canvas_layer = 0;
		Destroy (gameObject);
	}

	public void Button_01 () {
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Update () {
		// The Escape key (the Android back button) closes the pop-up, as the Close button does.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Close ();
		}
	}
}
