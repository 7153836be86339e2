using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Button_Music : MonoBehaviour {


	//IMAGENES DEL BOTON DE MUSICA
	public Sprite button_true;
	public Sprite button_false;

	//EL CONTROLADOR DE LA MUSICA
	public GameObject controller;

	// OBTIENE VALORES DEL CONTROLADOR DE LA MUSICA
	void Start () {
	
		// Needs an object named "Controller" with an AudioSource, or the calls below throw.
		controller = GameObject.Find("Controller");

		//SI ES CERO ES TRUE, MUSICA PRENDIDA, CASE EN PRIMER LUGAR
		if (Controller.music == 0) {
			controller.GetComponent<AudioSource>().Play();
			GetComponent<Image>().sprite = button_true;
		}
		else { //SI ES UNO ES FALSE, MUSICA APAGADA
			controller.GetComponent<AudioSource>().Stop();
			GetComponent<Image>().sprite = button_false;
		}
	}

	//UN INTERRUPTOR QUE CAMBIA DE TRUE A FALSE
	public void Button () {

		//CUANDO EL SWITCH ESTA EN CERO
		//PONE MUSICA EN UNO, LO GUARDA, APAGA LA MUSICA Y CAMBIA IMAGEN A FALSE
		if (Controller.music == 0) {
			Controller.music = 1;
			PlayerPrefs.SetInt("music",Controller.music);
			controller.GetComponent<AudioSource>().Stop();		
			GetComponent<Image>().sprite = button_false;
		}
		else {
		//CUANDO EL SWITCH ESTA EN UNO
		//PONE MUSICA EN CERO, LO GUARDA, PRENDE LA MUSICA Y CAMBIA IMAGEN A TRUE
			Controller.music = 0;
			PlayerPrefs.SetInt("music",Controller.music);
			controller.GetComponent<AudioSource>().Play();		
			GetComponent<Image>().sprite = button_true;
		}
	}
		
}
