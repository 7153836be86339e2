using UnityEngine;

[System.Serializable]
public class Canvas_Rate : MonoBehaviour {

	[System.NonSerialized]	public static int rated;

	[System.NonSerialized]	public static int stars = 4;

	public void Start () {

    //MUESTRA BANNER PARA GANAR DINERO
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

    //SI YA RATEO, LO SALE DEL JUEGO
    rated = PlayerPrefs.GetInt("rated");
    // Once the player has rated, opening this canvas closes the app.
    if (rated >= 1)
    	Application.Quit ();

	}

  //RATEO
	public void Rate () {

		//ABRE LA PAGINA
    Application.OpenURL ("market://details?id=com.foosegames.motopolicehd");

    //GUARDA LA VARIABLE PARA QUE NO VUELVA A RATEAR
    rated = 1;
    PlayerPrefs.SetInt ("rated", rated);
    
	}

	public void Close () {
	
    //SALE DEL JUEGO	
		Application.Quit();

	}

}
