/*
 * Horn_Start plays and Horn_Stop stops the AudioSource on the same object.
 */
using UnityEngine;

[System.Serializable]
public class Button_Horn : MonoBehaviour
{
	public virtual void Horn_Start()
	{
        GetComponent<AudioSource>().Play();
	}
	
	public virtual void Horn_Stop()
	{
        GetComponent<AudioSource>().Stop();
	}
	
	public virtual void Main()
	{
	}
}
