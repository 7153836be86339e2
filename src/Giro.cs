/*
 * Starts the attached AudioSource one second after the object starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Giro : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1f);
        GetComponent<AudioSource>().Play();
	}
	
	public virtual void Main()
	{
	}
}
