/*
 * Unlocks one car on start: a car value from 2 to 5 sets the matching Controller.item_a flag to 1
 * and saves it under the same key name, and any other value does nothing.
 */
using UnityEngine;

public class item_car : MonoBehaviour {

	public int car = 2;

	public void Start(){
		if(car==2){Controller.item_a_02 = 1; PlayerPrefs.SetInt("item_a_02", Controller.item_a_02);}
		if(car==3){Controller.item_a_03 = 1; PlayerPrefs.SetInt("item_a_03", Controller.item_a_03);}
		if(car==4){Controller.item_a_04 = 1; PlayerPrefs.SetInt("item_a_04", Controller.item_a_04);}
		if(car==5){Controller.item_a_05 = 1; PlayerPrefs.SetInt("item_a_05", Controller.item_a_05);}		
	}

}
