/*
 * Swaps from the main camera to a second camera for a short sequence whenever another script sets
 * the static change_camera flag, and hides the controls meanwhile. Update polls the flag and
 * starts the coroutine. The coroutine spawns one to three random passenger prefabs at the
 * Passenger_Creator object's x and z. After about 2.4 seconds it restores the first camera and the
 * controls.
 */
using UnityEngine;
using System.Collections;

public class Camera_Controller : MonoBehaviour {
	
	public GameObject camera_01,camera_02,controls;
	public Transform[] passenger; //Gameobject - passenger that appears when we avatar is destroyed
	public int passenger_qty =1; // Number of passenger that have to be instantiated
	public static int camera_obj=1; // 1 for 3rd person camera and 2 for engine camera - called in the controller
	public static bool change_camera; // bool to call the alternation method - called in the controller
	
	public GameObject player,passenger_creator;

	public void Start () {
		// Static fields keep their values between scene loads, so they are reset here and a
		// leftover change request cannot fire on entry.
		camera_obj=1;
		change_camera=false;
		player = GameObject.Find ("Player");
		camera_01.SetActive (true);
		camera_02.SetActive (false);
		controls.SetActive (true);
		passenger_creator = GameObject.Find ("Passenger_Creator");
	}


	public void Update () {
		// Clearing the flag before starting the coroutine means each request starts only one
		// sequence.
		if(change_camera){ change_camera=false; StartCoroutine(Change_Camera());}
	}

	public IEnumerator Change_Camera(){

		camera_01.SetActive (false);
		camera_02.SetActive (true);
		controls.SetActive (false);

		// The int overload excludes the upper bound, so indices run from 0 to passenger_qty-1, and
		// passenger_qty must not exceed the array length. Only x and z come from the spawner, and
		// y keeps the prefab's own height.
		Transform passenger_obj_01 = Instantiate (passenger [Random.Range (0, passenger_qty)]);	
		passenger_obj_01.transform.localPosition = new Vector3 (passenger_creator.transform.position.x, passenger_obj_01.transform.localPosition.y, passenger_creator.transform.position.z);

		yield return new WaitForSeconds(.2f);
		// Values 1–5 out of 1–9 add a passenger, a 5-in-9 chance, and this roll is independent of
		// the next one.
		if(Random.Range (1,10)<6){
		Transform passenger_obj_02 = Instantiate (passenger [Random.Range (0, passenger_qty)]);	
		passenger_obj_02.transform.localPosition = new Vector3 (passenger_creator.transform.position.x, passenger_obj_02.transform.localPosition.y, passenger_creator.transform.position.z);
		}
		yield return new WaitForSeconds(.2f);
		if(Random.Range (1,10)<6){
		Transform passenger_obj_03 = Instantiate (passenger [Random.Range (0, passenger_qty)]);	
		passenger_obj_03.transform.localPosition = new Vector3 (passenger_creator.transform.position.x, passenger_obj_03.transform.localPosition.y, passenger_creator.transform.position.z);
		}

		// Total time on the second camera is 0.2 + 0.2 + 2 = 2.4 seconds.
		yield return new WaitForSeconds(2);
		camera_01.SetActive (true);
		camera_02.SetActive (false);
		controls.SetActive (true);

	}

}
