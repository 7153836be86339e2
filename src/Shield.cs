/*
 * Holds a shield object reference, while its Update and Main methods do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Shield : MonoBehaviour
{
	public GameObject shield;
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
