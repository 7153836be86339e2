/*
 * When the player's collider enters this trigger while Controller.can_play is set, this spawns the
 * effect, adds 100 to the static overtake score and destroys itself, so each detector scores once.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle_Surpass_Detector : MonoBehaviour
{
	public GameObject effect;
	public virtual void OnTriggerEnter(Collider other)
	{
		if(Controller.can_play && other.transform.tag == "player_collider")
		{
			GameObject.Instantiate(effect);
			OverTake_Controller.overtake += 100;
			GameObject.Destroy(gameObject);
		}
	}
}
