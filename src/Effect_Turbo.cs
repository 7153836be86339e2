/*
 * Waits 0.6 seconds, spawns the turbo_add prefab and then destroys its own object, so it acts
 * once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Effect_Turbo : MonoBehaviour
{
	public GameObject turbo_add;
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds( 0.6f );
		
		Instantiate( turbo_add );
		Destroy( this.gameObject );
	}
	
	public virtual void Main()
	{
	}
}
