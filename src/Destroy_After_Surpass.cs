using UnityEngine;
using System.Collections;

public class Destroy_After_Surpass : MonoBehaviour {
	//Atention: Condition to destroy specific object - it depends on the car direction
	public float distance = 80;

	public GameObject player;
    public bool started;

	/// <summary>
	/// Waits 0.2 seconds so Player exists before looking it up; Update does nothing until started
	/// is true.
	/// </summary>
	public IEnumerator Start () {
		yield return new WaitForSeconds(.2f);
		player = GameObject.Find("Player");
        started = true;

	}

	public void Update () {
        if (started) { 
		// Destroys the object once it is more than distance units behind the player on the z axis,
		// for example at player z 500 it goes below z 420.
		if(transform.position.z < player.transform.position.z-distance){
		Destroy(gameObject);}
        }
	}

}
