/*
 * Walks this object toward the object named "Door" at 5 units per second while facing it. It is
 * removed when a Player-tagged collider stays in its trigger.
 */
using UnityEngine;

[System.Serializable]
public class Passenger : MonoBehaviour
{
	public Transform target;
	private float speed;
	
	public Passenger()
	{
		this.speed = 5f;
	}
	
	public virtual void Start()
	{
		target = GameObject.Find("Door").transform;
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if( other.transform.tag == "Player" ) {
			Destroy( this.gameObject );
		}
	}
	
	public virtual void Update()
	{
		transform.LookAt( target );
		float step = speed * Time.deltaTime;
		// MoveTowards never overshoots, so within one step of the door it lands exactly on it.
		transform.position = Vector3.MoveTowards( transform.position, target.position, step );
	}
	
	public virtual void Main()
	{
	}
}
