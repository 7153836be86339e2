using UnityEngine;

[System.Serializable]
public class Canvas_ScoreTable : MonoBehaviour {

	// INSTANCIA MAIN_MENU
	public GameObject loading_mainmenu;

	// INSTANCIA SIGUIENTE LEVEL
	public GameObject next;

	void Start () {
	
	}

 	// LLAMA AL MENU	
	public void MainMenu() {

    //MUESTRA UN BANNER
    GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

    //EFECTO DE SONIDO
    GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

    //NO ACTIVA EL PAUSE MENU LUEGO CUANDO ENTRE AL MENU
    Controller.paused = false;

    //CREA MENU
		Instantiate(loading_mainmenu);
		
    //DESTROY EL SCORE
    Destroy(gameObject);
	}

	public void Share() {

    //EFECTO DE SONIDO
    GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

    print ("share");

   }

   //LLAMA AL LEADEARBOARD
   public void Ranking () {

     //INICIA SESION EN GPGS
     GameObject.Find("GPGS").SendMessage("Login", SendMessageOptions.DontRequireReceiver);

     //EFECTO DE SONIDO
     GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

     //LLAMA AL LEADERBOARD DESDE EL SCRIPT GPGS
     GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);

   }


	//LLAMA AL LEADERBOARD
    public void Leaderboard () {

     //EFECTO DE SONIDO
     GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

     //LLAMA AL LEADERBOARD DESDE EL SCRIPT GPGS
     GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);

   }

   //LLAMA AL SIGUIENTE NIVEL 
   public void Next () {

     //EFECTO DE SONIDO
     GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

     //AVANZA LEVEL
     Controller.level ++;
     // Saved right away so the next level survives a restart; the value has no upper bound, and
     // levels above 24 load no scene.
     PlayerPrefs.SetInt("level", Controller.level);

     //INSTANCIA EL OBJETO
     Instantiate(next);
  
     //DESTRUYE EL CANVAS CON LA TABLA DE NUMEROS
     Destroy(gameObject);

   }


   //RESTART
   public void Restart() {

     //EFECTO DE SONIDO
     GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

     //INSTANCIA EL OBJETO
     Instantiate (next);

     //DESTROY CANVAS
     Destroy (gameObject);
     
	}
    
}
