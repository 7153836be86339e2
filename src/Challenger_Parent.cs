using UnityEngine;
using System.Collections;

public class Challenger_Parent : MonoBehaviour {
	public float speed;
	public float speed_max;
	public float speed_variation;
	public bool crashed;
	public GameObject player,scoretable;
	

	/// <summary>
	/// These are only starting values; Start replaces them after 0.02 seconds.
	/// </summary>
	public Challenger_Parent(){
		speed = 10;
		speed_max = 10;
	}

	public IEnumerator Start () {
		yield return new WaitForSeconds(0.02f);
		player = GameObject.Find ("Player");
		crashed = false;
		speed = 54; // this is the init speed for the truck
		// Top speed rises half a unit per level, for example 52 at level 4, while the car starts
		// at 54, above the cap.
		speed_variation = Controller.level*0.5f;
		speed_max = 50 + speed_variation; // for each level we increase the speed of the truck
	}

	/// <summary>
	/// Stops play right away and shows the score table one second later.
	/// </summary>
	public IEnumerator Crash(){
		crashed = true;
		Controller.can_play = false;
		yield return new WaitForSeconds(1);
		Instantiate(scoretable); //initiate the score given after crashing a car
	}
	
	public void Update () {
		if(speed < speed_max){speed = speed + 2 * Time.deltaTime;}
		// After a crash the car slows by 20 per second and is held at 0 or above.
		if(crashed){if(speed > 0){speed = speed - 20 * Time.deltaTime;}}
		if(speed<0){speed = 0;}
		//Adding more speed after a crash
		if(speed<speed_max){
		if(!crashed){
				speed = speed + 80 * Time.deltaTime;}
			}
			
		if (player == null) {return;}
		// The car stops moving once it is 200 units ahead of the player.
		if (transform.position.z < player.transform.position.z +200){
			transform.Translate (0, 0, speed * Time.deltaTime);}
		// Until it crashes the car is kept at least 2 units ahead of the player.
		if (transform.position.z < player.transform.position.z +2){
			if(!crashed){
			transform.position = new Vector3(transform.position.x,transform.position.y,player.transform.position.z+2);}
			}
		
	}
		
}
