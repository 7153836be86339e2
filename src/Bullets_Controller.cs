/*
 * Keeps a shared static bullet count, resets it to 80 when this component starts, and shows it
 * each frame in this object's Text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Bullets_Controller : MonoBehaviour
{
	[NonSerialized]
	public static int bullets = 80;
	public virtual void Start()
	{
		bullets = 80;
	}
	public virtual void Update()
	{
		GetComponent<Text>().text = bullets.ToString("f0");
	}
}
