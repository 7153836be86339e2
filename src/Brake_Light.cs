/*
 * Attaches a component whose Update and Main methods both have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class Brake_Light : MonoBehaviour
{
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
