using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Distance_Controller : MonoBehaviour 
{
	public static float distance; //Distance travelled in the STAGE.
	public GameObject player;
	public bool shade; 


	IEnumerator Start () 
	{
		// Waits briefly before looking up the Player object.
		yield return new WaitForSeconds (0.02f); 
		player = GameObject.Find ("Player");

	}


	void Update () 
	{
		if (Controller.can_play) {
			// Distance is counted from z = 5, so z = 105 shows 100.
			distance = player.transform.position.z - 5; 
		}
		GetComponent<Text> ().text = distance.ToString ("f0"); //Print the distance on Screen.
	}
}
