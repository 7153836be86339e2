/*
 * Prepares a scene at start. It zeroes the run counters, then after 0.4 s enables play unless
 * mainmenu is set and clears the score values. Outside the main menu it asks the HeyZap object to
 * hide its banner, repeating the request one second later.
 */
using UnityEngine;
using System.Collections;

public class GamePlay_Controller : MonoBehaviour {
	public bool mainmenu;

	public IEnumerator Start () {
		Distance_Controller.distance = 0;
		HighSpeed_Controller.highspeed = 0;
		OverTake_Controller.overtake = 0;
		Bonus_Controller.bonus = 0;
		// can_play is set only after this delay, so anything gated on it waits 0.4 s into the
		// scene.
		yield return new WaitForSeconds(0.4F);
		if(mainmenu == false){
		Controller.can_play = true;}
		Distance_Controller.distance = 0;
		Score_Controller.score = 0;
		Turbo_Score_Controller.turbo_score = 0;
		if(mainmenu == false){
		GameObject.Find("HeyZap").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);	
		}

		Controller.paused = false;

		yield return new WaitForSeconds(1);

		if(mainmenu == false){
		GameObject.Find("HeyZap").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);	
		}

		
	}

}
