/*
 * Reacts to contact with vehicle-tagged objects, using the speed of "Player" read in km/h each
 * frame. A fast touch, or running out of player_life, starts Crash. Crash plays the crash sound,
 * swaps the buttons and handle for a cracked screen, and spawns the restart table a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player_Collision : MonoBehaviour
{
	public bool crashed;
	public GameObject scoretable_restart;
	public GameObject canvas_buttons;
	public GameObject handle;
	public GameObject cracked_screen;
	public GameObject player;
	public float player_speed;
	public int player_life;
	
	public Player_Collision()
	{
		this.player_life = 4;
	}
	
	public virtual void Start()
	{
		player = GameObject.Find("Player");
		crashed = false;
	}
	
	public virtual void Update()
	{
        player_speed = player.GetComponent<Rigidbody>().velocity.magnitude*3.6f;
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if( other.transform.tag == "vehicle" ) {
			// Above 100 km/h the first contact crashes at once, and crashed then makes the next
			// block skip.
			if((player_speed>100)&&(!crashed)){
		    	crashed = true;
				StartCoroutine( Crash() );
			}
			// At or below 100 km/h, each physics step in contact costs one life. Starting from 4,
			// the fifth such step crashes.
			if((player_speed<=200)&&(!crashed)){
				if(player_life>=1){
					player_life-=1;
				}
				else{
					crashed = true;
					StartCoroutine( Crash() );
				}
			}
		}
	}
	
	public virtual IEnumerator Crash()
	{
        GetComponent<AudioSource>().Play();
		
		canvas_buttons.SetActive(false);
		cracked_screen.SetActive(true);
		handle.SetActive(false);
		
		yield return new WaitForSeconds(1f);
		
		Instantiate( scoretable_restart );
	}
	
	public virtual void Main()
	{
	}
}
