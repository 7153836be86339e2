using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Bonus_Controller : MonoBehaviour {

	[System.NonSerialized]	public static float bonus;

  //COMPRUEBA SI ESTA WINEADO O NO PARA PONER 0 O 5000
	public bool win;

	public void Awake () {


		// Set in Awake so the value is ready before Total.Start reads it.
		if(win) bonus = 5000;

		if(!win)bonus = 0;


		
	}
	
	void Update () {

    //MUESTRA EL VALOR
 		GetComponent<Text>().text = bonus.ToString("f0");

	}

}
