/*
 * Shows a loading screen, waits three seconds, then loads a scene chosen by the flags, which are
 * checked in order. Start loads the scene for the current level. Restart loads the same scene
 * after an ad request. Mainmenu loads the menu scene after the same ad request. Because Start
 * returns IEnumerator, it runs as a coroutine, so the waits delay loading without freezing frames.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading : MonoBehaviour {

	//Flags
	public bool start;
	public bool restart;
	public bool mainmenu;


	IEnumerator Start () {

		//EVITA QUE SALE LEVEL 0
		if(Controller.level == 0) Controller.level = 1;
		// A level of 0 has already been raised to 1 here, so the first level always has a scene to
		// load.
		yield return new WaitForSeconds(3);

		//CARGA UNA ESCENA DADO UN CASE TRUE
		if(start) {
			
	    // Levels 1 to 24 cycle through six scenes, A to F; level 8 gives (8 - 1) mod 6 = 1, which
	    // is Levels_B. A level above 24 matches no line, so no scene is loaded.
	    if(Controller.level == 1)  Application.LoadLevel("Levels_A");
	    if(Controller.level == 2)  Application.LoadLevel("Levels_B");
	    if(Controller.level == 3)  Application.LoadLevel("Levels_C");  
	    if(Controller.level == 4)  Application.LoadLevel("Levels_D");   
	    if(Controller.level == 5)  Application.LoadLevel("Levels_E");          
	    if(Controller.level == 6)  Application.LoadLevel("Levels_F");
	    if(Controller.level == 7)  Application.LoadLevel("Levels_A");
	    if(Controller.level == 8)  Application.LoadLevel("Levels_B");
	    if(Controller.level == 9)  Application.LoadLevel("Levels_C");  
	    if(Controller.level == 10) Application.LoadLevel("Levels_D");   
	    if(Controller.level == 11) Application.LoadLevel("Levels_E");          
	    if(Controller.level == 12) Application.LoadLevel("Levels_F");
	    if(Controller.level == 13) Application.LoadLevel("Levels_A");
	    if(Controller.level == 14) Application.LoadLevel("Levels_B");
	    if(Controller.level == 15) Application.LoadLevel("Levels_C");  
	    if(Controller.level == 16) Application.LoadLevel("Levels_D");   
	    if(Controller.level == 17) Application.LoadLevel("Levels_E");          
	    if(Controller.level == 18) Application.LoadLevel("Levels_F");
	    if(Controller.level == 19) Application.LoadLevel("Levels_A");
	    if(Controller.level == 20) Application.LoadLevel("Levels_B");
	    if(Controller.level == 21) Application.LoadLevel("Levels_C");    
	    if(Controller.level == 22) Application.LoadLevel("Levels_D");   
	    if(Controller.level == 23) Application.LoadLevel("Levels_E");       
	    if(Controller.level == 24) Application.LoadLevel("Levels_F");

		}

		// Restart waits 3 + 0.2 + 3 = 6.2 seconds in all before it loads.
		if(restart) {
			yield return new WaitForSeconds(0.2f);
			// DontRequireReceiver lets the call pass when no script on HeyZap has a Show method;
			// the HeyZap object itself must exist.
			GameObject.Find("HeyZap").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(3);

	    // This repeats the start branch's level-to-scene table, so any change to one must be made
	    // in the other as well.
	    if(Controller.level == 1)  Application.LoadLevel("Levels_A");
	    if(Controller.level == 2)  Application.LoadLevel("Levels_B");
	    if(Controller.level == 3)  Application.LoadLevel("Levels_C");  
	    if(Controller.level == 4)  Application.LoadLevel("Levels_D");   
	    if(Controller.level == 5)  Application.LoadLevel("Levels_E");          
	    if(Controller.level == 6)  Application.LoadLevel("Levels_F");
	    if(Controller.level == 7)  Application.LoadLevel("Levels_A");
	    if(Controller.level == 8)  Application.LoadLevel("Levels_B");
	    if(Controller.level == 9)  Application.LoadLevel("Levels_C");  
	    if(Controller.level == 10) Application.LoadLevel("Levels_D");   
	    if(Controller.level == 11) Application.LoadLevel("Levels_E");          
	    if(Controller.level == 12) Application.LoadLevel("Levels_F");
	    if(Controller.level == 13) Application.LoadLevel("Levels_A");
	    if(Controller.level == 14) Application.LoadLevel("Levels_B");
	    if(Controller.level == 15) Application.LoadLevel("Levels_C");  
	    if(Controller.level == 16) Application.LoadLevel("Levels_D");   
	    if(Controller.level == 17) Application.LoadLevel("Levels_E");          
	    if(Controller.level == 18) Application.LoadLevel("Levels_F");
	    if(Controller.level == 19) Application.LoadLevel("Levels_A");
	    if(Controller.level == 20) Application.LoadLevel("Levels_B");
	    if(Controller.level == 21) Application.LoadLevel("Levels_C");   
	    if(Controller.level == 22) Application.LoadLevel("Levels_D");   
	    if(Controller.level == 23) Application.LoadLevel("Levels_E");             
	    if(Controller.level == 24) Application.LoadLevel("Levels_F");

		}

		// The main menu branch uses the same ad request and delays but ignores the level.
		if(mainmenu) {
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("HeyZap").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(3);
	          Application.LoadLevel("MainMenu");
		}

	}
	

}
