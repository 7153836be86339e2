/*
 * Random.Range(1,10) yields 1–9; values 1–3 destroy the object at start, a 3-in-9 chance.
 */
using UnityEngine;

public class Bridge : MonoBehaviour {

	public void Start () {
		if(Random.Range (1,10)<4){
		Destroy(gameObject);}
	}

}
