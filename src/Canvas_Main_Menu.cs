using UnityEngine;
using System.Collections;

[System.Serializable]
public class Canvas_Main_Menu : MonoBehaviour {

	//VARIABLE DEL SIGUIENTE CANVAS
	public GameObject menu_settings;

	public GameObject next;
	public GameObject back;

	//LAYER DEL CANVAS
	[System.NonSerialized]	public static int canvas_layer;
	
	public GameObject controller;
	public GameObject rate;

	public GameObject take;
	public GameObject share;
	
	//FLAG PARA SALIR DE LA APP, QUE NO ESPERE QUE CARGUE EL CANVAS
	public bool can_quit;


	/// <summary>
	/// Escape-to-quit stays disabled for the first second through can_quit, so a back press while
	/// the menu is loading does not close the app.
	/// </summary>
	IEnumerator Start () {

    //QUE MUESTRE LOS BANNER
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

    //INICIA LAYER EN CERO		
		canvas_layer = 0;

    //OBTIENE COMPONENTE
    controller = GameObject.Find("Controller");

    //DA TIEMPO PARA CARGAR CANVAS Y DAR SALIDA AL APP
    yield return new WaitForSeconds(1);
    
    //QUE MUESTRE LOS BANNER
    GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
    
    can_quit = true;
	}

	//SIGUIENTE CANVAS
	public void Next () {
   GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// The new canvas is made before this one is destroyed; destruction happens at the end of
		// the frame, so this method still finishes.
		Instantiate(next);
		Destroy(gameObject);
	
	}

	//CANVAS ANTERIOR
	public void Back () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate(back);
		Destroy(gameObject);

	}

	//EJECUTA EL LEADER BOAR GPGS
	public void Scores () {

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		//LLAMA A GPG PARA LEADER BOARD
		GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);


	}

	//LLAMA AL CANVAS SETTINGS
	public  void Settings () {

   GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

	 Instantiate(menu_settings);

	}

  //DA UN VIDEO PARA CONSEGUIR DINERO
	public void Video () {
	
    //LLAMA AL VIDEO
    GameObject.Find("HeyZap").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
    		    
	}

	//CREA UN CANVAS PARA SACAR EL SCREEN DEL JUEGO
	public void Take () {

    //CREA EL CANVAS
    Instantiate(take);

    // The share canvas comes one second after the take canvas, giving time for the capture.
    StartCoroutine("Share");
				
	}

  //DA TIEMPO PARA QUE TOME FOTO Y CREA UNA PANTALLA CON OPCIONES
  public IEnumerator Share () {

    //DA TIEMPO
    yield return new WaitForSeconds(1);  

    //CREA CANVAS DESPUES DE DAR TIEMPO
    GameObject.Instantiate(share);
        
  }
  
	//PERMITE SALIR CON LA TECLA ESC/BACK
	public void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape) && can_quit == true && canvas_layer == 0)
		    Quit ();
	}

  //SALIR DE LA APP
	public void Quit () {
		Application.Quit ();
	}
}
