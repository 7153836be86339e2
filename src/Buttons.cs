/*
 * Turns UI button press and release callbacks into flags and applies them each frame to the
 * Rigidbody velocity of the object named Player. Each Start/Stop or Turn/Not_Turn pair sets and
 * clears one flag. Shooting writes the static Weapon.shooting and the siren toggles a static flag,
 * so both are shared with other code. Start must find Player before Update runs, because Update
 * reads its Rigidbody.
 */
using System;
using UnityEngine;

[Serializable]
public class Buttons : MonoBehaviour
{
	public GameObject player;
	public bool right;
	public bool left;
	public bool up;
	public bool accelerate;
	public bool brake;
	[NonSerialized]
	public static bool siren;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	public virtual void Button_Turn_Right()
	{
		right = true;
	}
	public virtual void Button_Not_Turn_Right()
	{
		right = false;
	}
	public virtual void Button_Turn_Left()
	{
		left = true;
	}
	public virtual void Button_Not_Turn_Left()
	{
		left = false;
	}
	public virtual void Button_Turbo()
	{
	}
	public virtual void Accelerate_Start()
	{
		accelerate = true;
	}
	public virtual void Accelerate_Stop()
	{
		accelerate = false;
	}
	public virtual void Shoot_Start()
	{
		Weapon.shooting = true;
	}
	public virtual void Shoot_Stop()
	{
		Weapon.shooting = false;
	}
	public virtual void Brake_Start()
	{
		brake = true;
	}
	public virtual void Brake_Stop()
	{
		brake = false;
	}
	/// <summary>
	/// Flips the shared siren flag on each press.
	/// </summary>
	public virtual void Button_Siren()
	{
		if(siren == false)
		{
			siren = true;
		}
		else
		{
			siren = false;
		}
	}
	public virtual void Update()
	{
		// Forward speed up to 70 units a second (252 km/h), braking down to 0, sideways while turning.
		Vector3 velocity = player.GetComponent<Rigidbody>().velocity;
		if(accelerate)
		{
			// At 20 per second, going from 0 to the cap of 70 takes 3.5 seconds. Braking at 40 per
			// second takes 70 down to 0 in 1.75 seconds.
			velocity.z += 20 * Time.deltaTime;
			if(velocity.z > 70) velocity.z = 70;
		}
		if(brake)
		{
			velocity.z -= 40 * Time.deltaTime;
			if(velocity.z < 0) velocity.z = 0;
		}
		// Sideways speed is cleared every frame, so it stops when both turn buttons are released.
		// If both are held, left wins because it is applied last.
		velocity.x = 0;
		if(right) velocity.x = 10;
		if(left) velocity.x = -10;
		player.GetComponent<Rigidbody>().velocity = velocity;
	}
}
