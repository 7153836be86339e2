/*
 * Destroys its object once it is more than distance_to_destroy units from the object named Player.
 */
using UnityEngine;

public class Destroy_After_Distance : MonoBehaviour {

	public float distance;
	public float distance_to_destroy=800;
	public GameObject object_01,object_02;

	public void Start () {
		object_01 = gameObject;
		object_02 = GameObject.Find("Player");
	}

	public void Update () {
		// The check uses the distance measured on the previous frame, and distance starts at 0, so
		// the first frame never destroys.
		if(distance > distance_to_destroy){
		Destroy(gameObject);}
		distance = Vector3.Distance(object_01.transform.position,object_02.transform.position);
	}

}
