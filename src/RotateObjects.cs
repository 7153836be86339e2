/*
 * Rotates its object every frame about the axis named by the angle string, which must be exactly
 * "X", "Y" or "Z"; any other value does nothing.
 */
using UnityEngine;

public class RotateObjects : MonoBehaviour {

	public string angle;
	public int rotationSpeed = 160;
		
	public void Update () {
		if(angle == "X"){
			// The X mode jumps to a random angle of 1–299 degrees each frame instead of turning
			// steadily.
			var newAngleX = Random.Range (1, 300);
			Vector3 vector = transform.eulerAngles;
  			vector.x = newAngleX;
  			transform.eulerAngles = vector; 
		}

		if(angle == "Y"){			
			// Y and Z advance by rotationSpeed degrees per second; 160 at 60 fps is about 2.7
			// degrees per frame.
			float newAngleY = transform.eulerAngles.y + rotationSpeed * Time.deltaTime;		
			Vector3 vector = transform.eulerAngles;
  			vector.y = newAngleY;
  			transform.eulerAngles = vector; 
		}

		if(angle == "Z"){			
			float newAngleZ = transform.eulerAngles.z + rotationSpeed * Time.deltaTime;		
			Vector3 vector = transform.eulerAngles;
  			vector.z = newAngleZ;
  			transform.eulerAngles = vector; 
		}
	}
}
