/*
 * Sets how many challengers the stage needs from Controller.level, shows the remaining count in
 * the attached Text each frame, and ends play when it reaches zero. Other code can lower the
 * static count, and Update picks up the change. When play ends, Controller.can_play is cleared at
 * once and the next-stage score table appears one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Challengers_Controller : MonoBehaviour 
{
	public static int challengers; //Number of challengers that have to be overtaken in the STAGE.
	public static bool challenger_active; 
	public GameObject player;
	public bool shade; 
	public GameObject scoretable_next; 


	void Start () 
	{
		challenger_active = true; 
		player = GameObject.Find ("Player"); 
		// Level 0 maps to 1 and levels 1 to 20 map to their own number; any other level leaves
		// challengers at its earlier static value.
		if (Controller.level == 0) {
			challengers = 1;
		}
		if (Controller.level == 1) {
			challengers = 1;
		}
		if (Controller.level == 2) {
			challengers = 2;
		}
		if (Controller.level == 3) {
			challengers = 3;
		}
		if (Controller.level == 4) {
			challengers = 4;
		} 
		if (Controller.level == 5) {
			challengers = 5;
		}
		if (Controller.level == 6) {
			challengers = 6;
		}
		if (Controller.level == 7) {
			challengers = 7;
		}
		if (Controller.level == 8) {
			challengers = 8;
		}
		if (Controller.level == 9) {
			challengers = 9;
		}
		if (Controller.level == 10) {
			challengers = 10;
		}
		if (Controller.level == 11) {
			challengers = 11;
		}
		if (Controller.level == 12) {
			challengers = 12;
		}
		if (Controller.level == 13) {
			challengers = 13;
		}
		if (Controller.level == 14) {
			challengers = 14;
		}
		if (Controller.level == 15) {
			challengers = 15;
		}
		if (Controller.level == 16) {
			challengers = 16;
		}
		if (Controller.level == 17) {
			challengers = 17;
		}
		if (Controller.level == 18) {
			challengers = 18;
		}
		if (Controller.level == 19) {
			challengers = 19;
		}
		if (Controller.level == 20) {
			challengers = 20;
		}
	}


	void Update () 
	{
		GetComponent<Text> ().text = challengers.ToString ("f0"); 

		// Clearing can_play first makes this run only once. Instances with shade set never end the
		// stage.
		if (!shade && challengers == 0 && Controller.can_play) { //If all challengers are OvertTaken
			Controller.can_play = false; 
			StartCoroutine (Finished ()); 
		}
	}

	IEnumerator Finished () //The game finishes.
	{ 
		yield return new WaitForSeconds (1);

		Instantiate (scoretable_next); 

	}
}
