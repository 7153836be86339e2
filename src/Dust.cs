/*
 * Shows or hides two dust effects. For the player they follow speed, checked every 0.1 s from the
 * root Rigidbody. For a challenger they switch on once, 5 seconds after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Dust : MonoBehaviour
{
	public float speed;
	public GameObject dust_01;
	public GameObject dust_02;
	public bool challenger;
	
	public virtual IEnumerator Start()
	{
		dust_01.SetActive(false);
		dust_02.SetActive(false);
		
		// Check_Speed runs as its own coroutine, so the 5 s wait below does not delay it.
		StartCoroutine( Check_Speed() );
		
		if( challenger ) {
			yield return new WaitForSeconds( 5 );
			dust_01.SetActive(true);
			dust_02.SetActive(true);
		}
	}
	
	public virtual IEnumerator Check_Speed()
	{
		while( true ) {
			if( !challenger ) {
                speed = transform.root.GetComponent<Rigidbody>().velocity.magnitude*3.6f;
                // Dust appears above 2 km/h. For example, 1 m/s is 3.6 km/h and shows it.
                if( speed > 2 ) {
					dust_01.SetActive(true);
					dust_02.SetActive(true);
				} else {
					dust_01.SetActive(false);
					dust_02.SetActive(false);
				}
			}
			yield return new WaitForSeconds( 0.1f );
		}
	}
	
	public virtual void Main()
	{
	}
}
