using UnityEngine;

public class Road_Detector : MonoBehaviour {

	public bool FR,FL;
	float turn_speed = 60;


	//For each side of the road we have a sensor, which allows the adversary truck change direction correctly and does not fall off the road
	public void OnTriggerStay(Collider other) {
		if(other.transform.tag == "road"){
			if(FR){transform.root.eulerAngles = new Vector3(transform.root.eulerAngles.x,transform.root.eulerAngles.y-turn_speed*Time.deltaTime,transform.root.eulerAngles.z);}
			if(FL){transform.root.eulerAngles = new Vector3(transform.root.eulerAngles.x,transform.root.eulerAngles.y+turn_speed*Time.deltaTime,transform.root.eulerAngles.z);}
		}	
	}
}
