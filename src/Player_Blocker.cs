/*
 * Keeps this object 3 to 5 units behind the player on z. It is pulled forward when it lags more
 * than 5 units. The player is pushed 3 units ahead of it when the gap drops below 3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player_Blocker : MonoBehaviour
{
	public GameObject player;
	
	public virtual IEnumerator Start()
	{
		// Waits briefly before looking up "Player", and Update does nothing until it is found.
		yield return new WaitForSeconds( 0.02f);
		player = GameObject.Find("Player");
	}
	
	public virtual void Update()
	{
		if( player == null ) return;
		if( transform.position.z < (player.transform.position.z - 5) ) {
			transform.position = new Vector3( transform.position.x, transform.position.y, player.transform.position.z - 5 );
		}
		if( transform.position.z > (player.transform.position.z - 3) ) {
			player.transform.position = new Vector3( player.transform.position.x, player.transform.position.y, transform.position.z + 3 );
		}
	}
	
	public virtual void Main()
	{
	}
}
