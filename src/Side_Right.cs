/*
 * While a Player-tagged object stays in this trigger, it is pushed toward negative x at 1000 units
 * per second.
 */
using UnityEngine;


[System.Serializable]
public class Side_Right : MonoBehaviour {

	void OnTriggerStay (Collider other) {

		if (other.transform.tag == "Player") {

			print ("OK");
			Vector3 position = other.transform.position;
			position.x -= 1000 * Time.deltaTime;
			other.transform.position = position;
		}

	}


}
