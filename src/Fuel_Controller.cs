/*
 * Drains a fuel bar by shrinking its vertical scale while play is on, keeps that scale between 0
 * and 1, and stops play and shows the restart score table when the bar empties.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class Fuel_Controller : MonoBehaviour 
{
	public bool finished; 
	public GameObject scoretable_restart; 


	void Start () 
	{
	
	}


	void Update () 
	{
		if (Controller.can_play) {
			// At 0.03 per second, a full bar with scale 1 empties in about 33 seconds.
			float f = GetComponent<RectTransform> ().localScale.y - 0.03f * Time.deltaTime; 
			Vector3 s = GetComponent<RectTransform> ().localScale; 
			s.y = f; 
			GetComponent<RectTransform> ().localScale = s;
		}

		if (GetComponent<RectTransform> ().localScale.y <= 0) {
			Vector3 s = GetComponent<RectTransform> ().localScale; 
			s.y = 0; 
			GetComponent<RectTransform> ().localScale = s;

			// The finished flag keeps the score table from being created more than once.
			if (Controller.can_play && finished == false) {
				Controller.can_play = false; 
				finished = true; 
				Finished (); 
			}
		}

		if (GetComponent<RectTransform> ().localScale.y > 1) {
			Vector3 s = GetComponent<RectTransform> ().localScale; 
			s.y = 1; 
			GetComponent<RectTransform> ().localScale = s;
		}
	}


	IEnumerator Fuel_Add () //Add fuel to the bar.
	{
		yield return new WaitForSeconds (0.5f);

		// Any overflow past 1 is cut back in the next Update.
		float f = GetComponent<RectTransform> ().localScale.y + 0.4f; 
		Vector3 s = GetComponent<RectTransform> ().localScale; 
		s.y = f; 
		GetComponent<RectTransform> ().localScale = s;
	}


	void Finished () //The game finishes.
	{ 
		Instantiate (scoretable_restart); 
	}
}
