/*
 * Component whose only method, Main, has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class Shield_Trigger : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
