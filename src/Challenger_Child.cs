using UnityEngine;

public class Challenger_Child : MonoBehaviour {
	//This class together with the Challenger_Parent class are responsible to the enemy car behaviour during the game.
	//Check the scripts to understand more and try to make some change such as include some effect
	public GameObject player;
	public Transform target; //GameObject that we want to follow - we are trying to follow the truck laps
	
	public int position=1;
	public float position_01,position_02,position_03,position_04;
	public static float life = 10;
	public static bool crashed_left,crashed_right;
	
	public GameObject scoretable_next,challenger_01,challenger_02,challenger_03,challenger_04,challenger_05,challenger_06,challenger_07,challenger_08,effect_spark,effect_explosion;
	public float life_variation;
	public bool crashed;

	public void Start(){
		// Life grows with level: level 3 gives 23 hits, and the life bar reads this static value.
		life_variation = Controller.level;
		life = 20+life_variation;	
		crashed = false;
		crashed_left = false;
		crashed_right = false;
		player = GameObject.Find ("Player");
		// Range(1,5) gives 1 to 4, and odd values use position_03 while even values use
		// position_04, so only two lanes are used.
		position = Random.Range (1, 5); //Random calc - to set the chellenger position in the road
		
		if (position == 1){transform.localPosition = new Vector3 (position_03, transform.localPosition.y, transform.localPosition.z);}	
		if (position == 2){transform.localPosition = new Vector3 (position_04, transform.localPosition.y, transform.localPosition.z);}	
		if (position == 3){transform.localPosition = new Vector3 (position_03, transform.localPosition.y, transform.localPosition.z);}	
		if (position == 4){transform.localPosition = new Vector3 (position_04, transform.localPosition.y, transform.localPosition.z);}
		
		crashed_left = false;
		crashed_right = false;
		
		//Set the adversary car avatar
		challenger_01.SetActive (false);
		if(Controller.level % 8 == 1){challenger_01.SetActive (true);}
		if(Controller.level % 8 == 2){challenger_02.SetActive (true);}
		if(Controller.level % 8 == 3){challenger_03.SetActive (true);}
		if(Controller.level % 8 == 4){challenger_04.SetActive (true);}
		if(Controller.level % 8 == 5){challenger_05.SetActive (true);}
		if(Controller.level % 8 == 6){challenger_06.SetActive (true);}
		if(Controller.level % 8 == 7){challenger_07.SetActive (true);}
		if(Controller.level % 8 == 0){challenger_08.SetActive (true);}
	}

	/// <summary>
	/// Spawns an explosion parented to the car and forwards Crash to the parent, which stops play
	/// and shows the score table.
	/// </summary>
	public void Crash(){
		GameObject effect = Instantiate (effect_explosion);
		effect.transform.position = transform.position;
		effect.transform.parent = this.transform;
		transform.parent.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);	
	}
	
	public void Update () {
		if(!crashed){
			if(crashed_left){transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+40 * Time.deltaTime,transform.eulerAngles.z);}

			if(crashed_right){transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y-40 * Time.deltaTime,transform.eulerAngles.z);}
			
			// Keeps the car within -3 to 3 on local x so it stays on the road.
			if(transform.localPosition.x >3){transform.localPosition = new Vector3(3,transform.localPosition.y,transform.localPosition.z);}
			if(transform.localPosition.x <-3){transform.localPosition = new Vector3(-3,transform.localPosition.y,transform.localPosition.z);}
		}	
	}


		//For Collider trigger between the collider on the front of the truck ("tag = bullet") and the adversary car 
		public void OnTriggerEnter(Collider other) {
		// Each bullet takes one life; the hit that arrives at 0 life crashes the car, and the
		// bullet is destroyed in both cases.
		if(other.transform.tag == "bullet" && crashed == false){
			if (life >= 1){	
				life --;			
				GameObject effect = Instantiate (effect_spark);
				effect.transform.position = other.transform.position;
				effect.transform.parent = this.transform;
				}
		
			else{
				transform.parent.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
				crashed = true;
				GameObject effect = Instantiate (effect_explosion);
				effect.transform.position = transform.position;
				effect.transform.parent = this.transform;
				}
			Destroy(other.gameObject);
			}
		}
			
		
}
