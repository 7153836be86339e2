/*
 * Sets the attached Image's sprite to match the shared ranking position, 1 or 2; any other value
 * leaves the current sprite in place. After a 0.02 second delay, Start also finds Player and
 * Challenger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Position_Controller : MonoBehaviour 
{
	public GameObject player; 
	public GameObject challenger;

	public static int position = 1; //Position in the ranking.
	public Sprite position_01;
	public Sprite position_02; 


	IEnumerator Start () 
	{
		yield return new WaitForSeconds (0.02f);
		player = GameObject.Find ("Player");
		challenger = GameObject.Find ("Challenger");

	}


	void Update () 
	{
		if (position == 1) {
			GetComponent<Image> ().sprite = position_01;
		}

		if (position == 2) {
			GetComponent<Image> ().sprite = position_02;
		}
	}
}
