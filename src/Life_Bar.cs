/*
 * Sets its object's x scale to the shared challenger life divided by 8, clamped at 0; life 20
 * gives 2.5, and life 4 gives 0.5.
 */
using UnityEngine;

public class Life_Bar : MonoBehaviour {
	
	public void Update () {
		
		var life = Challenger_Child.life/8;
		transform.localScale = new Vector3 (life, transform.localScale.y, transform.localScale.z);
		if(transform.localScale.x <0){transform.localScale = new Vector3 (0, transform.localScale.y, transform.localScale.z);}
	}
}
