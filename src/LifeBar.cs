/*
 * Scales this bar's width to Player.life divided by 10. The first time life is zero or less, it
 * sends Crash to the Player object and shows the restart score table.
 */
using UnityEngine;
using System.Collections;

public class LifeBar : MonoBehaviour 
{
	public bool player_crashed; 
	public GameObject player; 
	public GameObject scoretable_restart; 


	IEnumerator Start () 
	{
		player_crashed = false; 
		yield return new WaitForSeconds (1); 
		player = GameObject.Find ("Player"); 
		
	}


	void Update () 
	{
		if (Player.life >= 0) {
			float f = Player.life / 10;
			Vector3 s = transform.localScale; 
			s.x = f; 
			transform.localScale = s;
		} 

		if (Player.life < 0) {
			Vector3 s = transform.localScale; 
			s.x = 0; 
			transform.localScale = s;
		} 

		if (Player.life <= 0 && player_crashed == false) {
			player_crashed = true; 
			// DontRequireReceiver lets the call go on without an error if nothing handles Crash.
			player.SendMessage ("Crash", SendMessageOptions.DontRequireReceiver); 
			Instantiate (scoretable_restart); 
		}

	}
}
