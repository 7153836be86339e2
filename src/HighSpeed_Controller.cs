/*
 * Converts the Player rigidbody's speed to km/h each frame, slides this label's parent in when the
 * speed is above 180 km/h and out otherwise, and raises the static highspeed while fast. The label
 * shows highspeed even when play is stopped.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HighSpeed_Controller : MonoBehaviour 
{
	public float speed;
	public static float highspeed; //Max speed reached in the STAGE.
	public GameObject player; 
	public bool shade; 


	IEnumerator Start () 
	{
		yield return new WaitForSeconds (0.02f);
		player = GameObject.Find ("Player");

	}


	void Update () 
	{
		if (Controller.can_play) {
			// Keeps the parent no further right than x = -503, where the slide-in stops.
			if (transform.parent.transform.localPosition.x > -503) {
				Vector3 s = transform.parent.transform.localPosition;
				s.x = -503;
				transform.parent.transform.localPosition = s;
			}

			if (shade == false) {
				speed = player.GetComponent<Rigidbody> ().velocity.magnitude * 3.6f;

				if (speed > 180) { //If the speed is higher than 180 km/h.
					if (transform.parent.transform.localPosition.x < -503) { 
						// At 1000 units per second, a parent at -900 reaches -503 in about 0.4
						// seconds; any overshoot is clamped on the next frame.
						float f = transform.parent.transform.localPosition.x + 1000 * Time.deltaTime;
						Vector3 s = transform.parent.transform.localPosition;
						s.x = f;
						transform.parent.transform.localPosition = s;
					}

					highspeed = highspeed + 80 * Time.deltaTime; //Save the HighSpeed reached in the STAGE.

				} else {
					if (transform.parent.transform.localPosition.x > -900) { 
						float f = transform.parent.transform.localPosition.x - 1000 * Time.deltaTime;
						Vector3 s = transform.parent.transform.localPosition;
						s.x = f;
						transform.parent.transform.localPosition = s;
					}
				}
			}
		}

		GetComponent<Text> ().text = highspeed.ToString ("f0"); //Print the speed (km/h) on the Screen.
	}
}
