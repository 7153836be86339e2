/*
 * Moves this object forward along its local z axis at 20 units a second until Crash is called.
 * After that it stays where it is.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle_Parent : MonoBehaviour
{
	private float speed = 20f;
	public bool crashed;
	public virtual void Start()
	{
		crashed = false;
	}
	public virtual void Update()
	{
		if(crashed == false)
		{
			transform.Translate(0, 0, speed * Time.deltaTime);
		}
	}
	public virtual void Crash()
	{
		crashed = true;
	}
}
