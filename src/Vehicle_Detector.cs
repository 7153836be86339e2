/*
 * While a collider tagged "vehicle" stays inside this trigger, the parent is nudged sideways at 4
 * units a second. It moves toward negative x when right is set and positive x when left is set,
 * and if both are set the two moves cancel.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle_Detector : MonoBehaviour
{
	public bool right;
	public bool left;
	public virtual void OnTriggerStay(Collider other)
	{
		if(other.transform.tag == "vehicle")
		{
			if(right)
			{
				// Scaling by Time.deltaTime keeps the rate frame-independent. At 60 frames a
				// second, each frame moves about 0.067 units.
				float tmp_position_x = transform.parent.transform.position.x - 4 * Time.deltaTime;
				Vector3 tmp_position = transform.parent.transform.position;
				tmp_position.x = tmp_position_x;
				transform.parent.transform.position = tmp_position;
			}
			if(left)
			{
				float tmp_position_x = transform.parent.transform.position.x + 4 * Time.deltaTime;
				Vector3 tmp_position = transform.parent.transform.position;
				tmp_position.x = tmp_position_x;
				transform.parent.transform.position = tmp_position;
			}
		}
	}
}
