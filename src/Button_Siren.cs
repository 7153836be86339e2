/*
 * Toggles the siren AudioSource and keeps its on (1) or off (0) state in PlayerPrefs under the
 * "siren" key. Start restores that state.
 */
using UnityEngine;

[System.Serializable]
public class Button_Siren : MonoBehaviour
{
	public static int siren;
	
	public virtual void Start()
	{
		// GetInt returns 0 for an unset key, so the siren starts off the first time.
		siren = PlayerPrefs.GetInt( "siren" );
		
		if( siren == 1 ) {
			GetComponent<AudioSource>().Play();
		} else {
			GetComponent<AudioSource>().Stop();
		}
	}

	public virtual void Siren()
	{
		if( siren == 0 ) {
			siren = 1;
			GetComponent<AudioSource>().Play();
		} else {
			siren = 0;
			GetComponent<AudioSource>().Stop();
		}
		PlayerPrefs.SetInt( "siren", siren );
	}
	
	public virtual void Main()
	{
	}
}
