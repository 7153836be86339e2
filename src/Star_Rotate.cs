using UnityEngine;

[System.Serializable]
public class Star_Rotate : MonoBehaviour {

	//DOY LA VELOCIDAD
	private float speed = -0.6f;


	//ROTA EN EJE Z POR QUE FRENTE DE LA CAMARA
	void Update () {

		// Turns by a fixed amount each frame, so the speed depends on frame rate.
		GetComponent<RectTransform>().Rotate(new Vector3(0, 0, speed));

	}

}
