/*
 * A pickup that spawns the turbo effect and destroys itself when the player's collider enters it.
 */
using UnityEngine;

[System.Serializable]
public class Turbo_Trigger : MonoBehaviour
{
	public GameObject effect_turbo;
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if( other.transform.tag == "player_collider" ) {
			Instantiate( effect_turbo );
			Destroy( this.gameObject );
		}
	}
	
	public virtual void Main()
	{
	}
}
