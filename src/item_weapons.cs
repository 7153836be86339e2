/*
 * Unlocks weapons 2 through 5 on start by setting each Controller.item_b flag to 1 and saving it;
 * the saved keys carry a locker_ prefix that the field names lack.
 */
using UnityEngine;

public class item_weapons : MonoBehaviour {
	public void Start(){
	Controller.item_b_02 = 1; PlayerPrefs.SetInt("locker_item_b_02", Controller.item_b_02);
	Controller.item_b_03 = 1; PlayerPrefs.SetInt("locker_item_b_03", Controller.item_b_03);
	Controller.item_b_04 = 1; PlayerPrefs.SetInt("locker_item_b_04", Controller.item_b_04);
	Controller.item_b_05 = 1; PlayerPrefs.SetInt("locker_item_b_05", Controller.item_b_05);		
	}

}
