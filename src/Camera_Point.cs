/*
 * Holds a speed field, which the constructor sets to 40. Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Point : MonoBehaviour
{
	public float speed;
	
	public Camera_Point()
	{
		this.speed = 40f;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
