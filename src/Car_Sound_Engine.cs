/*
 * Bends the engine sound's pitch with the speed of the object named "Player", which Start looks up
 * once.
 */
using UnityEngine;

[System.Serializable]
public class Car_Sound_Engine : MonoBehaviour
{
	public GameObject player;
	public float speed;
	
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	
	public virtual void Update()
	{
        // Rigidbody velocity in m/s times 3.6 gives km/h.
        speed = player.GetComponent<Rigidbody>().velocity.magnitude*3.6f;
        // Pitch is km/h divided by 120, then clamped to 0.1–1.4. So 60 km/h gives 0.5, and
        // anything above 168 km/h gives 1.4.
        GetComponent<AudioSource>().pitch = speed/120;
        if( GetComponent<AudioSource>().pitch < 0.1f ) {
			GetComponent<AudioSource>().pitch = 0.1f;
		}
        if( GetComponent<AudioSource>().pitch > 1.4f ) {
			GetComponent<AudioSource>().pitch = 1.4f;
		}
	}
	
	public virtual void Main()
	{
	}
}
