/*
 * Shows the Player's Rigidbody speed as whole km/h in this object's TextMesh. Start must find an
 * object named Player before Update reads it.
 */
using System;
using UnityEngine;

[Serializable]
public class Velocimeter : MonoBehaviour
{
	public float speed;
	public GameObject player;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	public virtual void Update()
	{
		// Multiplying units per second by 3.6 gives km/h, so 70 becomes 252.
		speed = player.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		GetComponent<TextMesh>().text = speed.ToString("f0");
	}
}
