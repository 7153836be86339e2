/*
 * A fuel pickup that moves along its local z at speed each frame. Player contact refuels through
 * the Fuel_Bar object. It removes itself once it falls 40 units behind the player.
 */
using UnityEngine;

[System.Serializable]
public class Fuel_Trigger : MonoBehaviour
{
	public GameObject effect_fuel;
	public GameObject fuel_controller;
	public GameObject player;
	private float speed;
	
	public Fuel_Trigger()
	{
		this.speed = 40;
	}
	
	public virtual void Start()
	{
		fuel_controller = GameObject.Find("Fuel_Bar");
		player = GameObject.Find("Player");
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if( other.transform.tag == "Player" ) {
			// Fuel_Add is sent by name, and DontRequireReceiver avoids an error if no script on
			// Fuel_Bar handles it.
			fuel_controller.SendMessage( "Fuel_Add", SendMessageOptions.DontRequireReceiver );
			Instantiate( effect_fuel );
			// On pickup the whole root hierarchy is destroyed, while falling behind destroys only
			// this object.
			Destroy( this.gameObject.transform.root.gameObject );
		}
	}
	
	public virtual void Update()
	{
		transform.Translate( 0, 0, speed * Time.deltaTime );
		if(transform.position.z < (player.transform.position.z - 40)){
			Destroy( this.gameObject );
		}
	}
	
	public virtual void Main()
	{
	}
}
