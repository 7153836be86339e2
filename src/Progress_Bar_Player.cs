/*
 * Every 0.1 seconds during play, sets the marker's x from the player's z, scaled onto a 438-unit
 * track.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections; 

public class Progress_Bar_Player : MonoBehaviour 
{
	public GameObject player;
	public float distance_total; 


	IEnumerator Start () 
	{
		yield return new WaitForSeconds (1);
		player = GameObject.Find ("Player"); 
		// Uses the checkpoint distance measured at start. For example, a distance of 876 gives a
		// factor of 0.5, so z = 400 puts the marker at x = 200.
		distance_total = 438 / Distance_To_CheckPoint.distance; 

		StartCoroutine (Progress_Bar ()); 
	}


	IEnumerator Progress_Bar () 
	{
		while (true) {
			yield return new WaitForSeconds (0.1f);
			if (Controller.can_play) {
				float f = player.transform.position.z * distance_total;
				Vector3 s = GetComponent<RectTransform> ().localPosition;
				s.x = f;
				GetComponent<RectTransform> ().localPosition = s;
			}
		}
	}
}
