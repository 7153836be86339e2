/*
 * Plays short sound effects on request: each public method fires one assigned clip through the
 * object's AudioSource. The object is kept across scene loads, so the same player stays in place.
 */
using UnityEngine;

public class Audio_Controller : MonoBehaviour {

	public AudioClip click,swipe,money,tune,paint,powerup,cant;

	public void Start () {
		DontDestroyOnLoad(transform.gameObject);
	}

	public void Audio_Click () {
		// PlayOneShot lets several clips overlap on one AudioSource instead of replacing the one
		// already playing.
		GetComponent<AudioSource>().PlayOneShot(click);		
	}
	public void Audio_Swipe () {
		GetComponent<AudioSource>().PlayOneShot(swipe);		
	}
	public void Audio_Money () {
		GetComponent<AudioSource>().PlayOneShot(money);		
	}
	public void Audio_Tune () {
		GetComponent<AudioSource>().PlayOneShot(tune);		
	}
	public void Audio_Paint () {
		GetComponent<AudioSource>().PlayOneShot(paint);		
	}
	public void Audio_PowerUp () {

		GetComponent<AudioSource>().PlayOneShot(powerup);		
	}
	public void Audio_Cant () {
		GetComponent<AudioSource>().PlayOneShot(cant);		
	}

}
