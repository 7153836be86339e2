using UnityEngine;

[System.Serializable]
public class Button_Gift : MonoBehaviour {

	public GameObject gift;

	void Start () {
	}

	//LLAMA AL CANVAS
	public void Button () {

		//SI AUN NO EXISTE EL CANVAS, PUEDE CREARSE
		if(GameObject.Find("Gift") == false) {
			GameObject gift_now = Instantiate(gift);
			gift_now.transform.name = "Gift"; 
		}

	}


}
