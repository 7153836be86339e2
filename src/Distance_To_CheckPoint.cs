/*
 * Measures the straight-line distance from the object named Player to the one named CheckPoint
 * after a 0.1 second delay, then updates it and the Text label every 0.2 seconds.
 * Progress_Bar_Player reads the static distance as the starting distance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class Distance_To_CheckPoint : MonoBehaviour 
{
	public static float distance;
	public GameObject player;
	public static Transform checkpoint; 


	IEnumerator Start () 
	{
		yield return new WaitForSeconds (0.1f);
		player = GameObject.Find ("Player"); 
		checkpoint = GameObject.Find ("CheckPoint").transform; 
		distance = Vector3.Distance (player.transform.position, checkpoint.transform.position); //Calculate the distance.

		StartCoroutine (Check_Distance ()); 
		
	}


	IEnumerator Check_Distance () //What to print on Screen.
	{
		while (true) {
			yield return new WaitForSeconds (0.2f);

			distance = Vector3.Distance (player.transform.position, checkpoint.transform.position);
			GetComponent<Text> ().text = distance.ToString ("f0") + "m";
		}
	}
}
