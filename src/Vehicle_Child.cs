/*
 * Places a vehicle body in a random lane, keeps its local rotation cleared, and counts bullet hits
 * until it crashes. On crashing it tells its parent through SendMessage("Crash"), which
 * Vehicle_Parent handles by stopping its forward motion.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle_Child : MonoBehaviour
{
	public int position = 1;
	public float position_01;
	public float position_02;
	public float position_03;
	public float position_04;
	private int life = 40;
	public bool crashed = false;
	public GameObject effect_spark;
	public GameObject effect_explosion;
	public virtual void Start()
	{
		crashed = false;
		// The integer Range excludes its upper bound, so position is 1 to 4. Positions 1 and 3
		// both use position_03, and 2 and 4 use position_04.
		position = UnityEngine.Random.Range(1, 5);
		if(position == 1)
		{
			Vector3 tmp_localposition = transform.localPosition;
			tmp_localposition.x = position_03;
			transform.localPosition = tmp_localposition;
		}
		if(position == 2)
		{
			Vector3 tmp_localposition = transform.localPosition;
			tmp_localposition.x = position_04;
			transform.localPosition = tmp_localposition;
		}
		if(position == 3)
		{
			Vector3 tmp_localposition = transform.localPosition;
			tmp_localposition.x = position_03;
			transform.localPosition = tmp_localposition;
		}
		if(position == 4)
		{
			Vector3 tmp_localposition = transform.localPosition;
			tmp_localposition.x = position_04;
			transform.localPosition = tmp_localposition;
		}
		// Positions 1 and 2 also write -180 directly into the y component of the parent's local
		// rotation quaternion.
		if(position == 1)
		{
			Quaternion tmp_localrotation = transform.parent.transform.localRotation;
			tmp_localrotation.y = -180;
			transform.parent.transform.localRotation = tmp_localrotation;
		}
		if(position == 2)
		{
			Quaternion tmp_localrotation = transform.parent.transform.localRotation;
			tmp_localrotation.y = -180;
			transform.parent.transform.localRotation = tmp_localrotation;
		}
	}
	public virtual void Update()
	{
		// Zeroing x, y and z in turn leaves only w, which cancels this object's rotation relative
		// to its parent every frame.
		Quaternion tmp_localrotation = transform.localRotation;
		tmp_localrotation.x = 0;
		transform.localRotation = tmp_localrotation;
		tmp_localrotation = transform.localRotation;
		tmp_localrotation.y = 0;
		transform.localRotation = tmp_localrotation;
		tmp_localrotation = transform.localRotation;
		tmp_localrotation.z = 0;
		transform.localRotation = tmp_localrotation;
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag == "bullet" && crashed == false)
		{
			// With life starting at 40, hits 1 to 40 each spark and lower life. The 41st hit
			// crashes the vehicle, and crashed then makes any later bullets pass without effect.
			if(life >= 1)
			{
				life -= 1;
				GameObject tmp_clone = GameObject.Instantiate(effect_spark);
				tmp_clone.transform.position = other.transform.position;
				// Parenting the effect to the vehicle makes it move with the vehicle.
				tmp_clone.transform.parent = transform;
			}
			else
			{
				transform.parent.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
				crashed = true;
				GameObject tmp_clone = GameObject.Instantiate(effect_explosion);
				tmp_clone.transform.position = transform.position;
				tmp_clone.transform.parent = transform;
			}
			// The bullet is destroyed on both the spark branch and the crash branch.
			GameObject.Destroy(other.gameObject);
		}
	}
}
