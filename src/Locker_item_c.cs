/*
 * A purchasable lock over one Item C slot, chosen by its object name locker_01 to locker_05. Start
 * sets that slot's price, then every second reloads all five bought flags from PlayerPrefs and
 * destroys this lock once its own flag is 1. Unlock spends Controller.money, sets and saves the
 * flags and destroys the lock; with too little money it only plays a refusal sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Locker_item_c : MonoBehaviour {
	private int locker_item_c = 1;
	[System.NonSerialized]public static int locker_item_c_01;
	[System.NonSerialized]public static int locker_item_c_02;
	[System.NonSerialized]public static int locker_item_c_03;
	[System.NonSerialized]public static int locker_item_c_04;
	[System.NonSerialized]public static int locker_item_c_05;

	/// <summary>
	/// Default price, kept when the object name matches none of locker_01 to locker_05.
	/// </summary>
	private float price = 5000;

	public IEnumerator Start () {

		if(transform.name == "locker_01"){
			price = 20000;
		}
		if(transform.name == "locker_02"){
			price = 30000;
		}
		if(transform.name == "locker_03"){
			price = 40000;
		}
		if(transform.name == "locker_04"){
			price = 50000;
		}
		if(transform.name == "locker_05"){
			price = 80000;
		}

		// Polling the saved flags makes the lock disappear within about a second whenever its flag
		// turns 1 in PlayerPrefs, even if it was set somewhere else.
		while (true) {
		
		locker_item_c_01 = PlayerPrefs.GetInt ("locker_item_c_01");
		locker_item_c_02 = PlayerPrefs.GetInt ("locker_item_c_02");
		locker_item_c_03 = PlayerPrefs.GetInt ("locker_item_c_03");
		locker_item_c_04 = PlayerPrefs.GetInt ("locker_item_c_04");
		locker_item_c_05 = PlayerPrefs.GetInt ("locker_item_c_05");

		if (transform.name == "locker_01" && locker_item_c_01 == 1) {
			Destroy (gameObject);
		}

		if (transform.name == "locker_02" && locker_item_c_02 == 1) {
			Destroy (gameObject);
		}

		if (transform.name == "locker_03" && locker_item_c_03 == 1) {
			Destroy (gameObject);
		}

		if (transform.name == "locker_04" && locker_item_c_04 == 1) {
			Destroy (gameObject);
		}

		if (transform.name == "locker_05" && locker_item_c_05 == 1) {
			Destroy (gameObject);
		}

			yield return new WaitForSeconds (1);
		}
	
	}

	public void Unlock () {

		if(Controller.money >= price) {
			// price is a float, so the difference is cast back to int; for example 25000 money
			// minus 20000 for locker_01 leaves 5000.
			Controller.money = (int)(Controller.money - price);
			PlayerPrefs.SetInt ("money", Controller.money);
			GameObject.Find ("Audio_Controller").SendMessage ("Audio_Money", SendMessageOptions.DontRequireReceiver);

			if (transform.name == "locker_01") {
				locker_item_c_01 = 1;
			}

			if (transform.name == "locker_02") {
				locker_item_c_02 = 1;
			}

			if (transform.name == "locker_03") {
				locker_item_c_03 = 1;
			}

			if (transform.name == "locker_04") {
				locker_item_c_04 = 1;
			}

			if (transform.name == "locker_05") {
				locker_item_c_05 = 1;
			}
				
			// All five flags are written, not just this one; the others carry the values last read
			// in the Start loop or set by earlier purchases.
			PlayerPrefs.SetInt ("locker_item_c_01", locker_item_c_01);
			PlayerPrefs.SetInt ("locker_item_c_02", locker_item_c_02);
			PlayerPrefs.SetInt ("locker_item_c_03", locker_item_c_03);
			PlayerPrefs.SetInt ("locker_item_c_04", locker_item_c_04);
			PlayerPrefs.SetInt ("locker_item_c_05", locker_item_c_05);

			if (transform.name == "locker_01") {
				print ("Item C 01 Bought");
			}

			if (transform.name == "locker_02") {
				print ("Item C 02 Bought");
			}

			if (transform.name == "locker_03") {
				print ("Item C 03 Bought");
			}

			if (transform.name == "locker_04") {
				print ("Item C 04 Bought");
			}

			if (transform.name == "locker_05") {
				print ("Item C 05 Bought");
			}

			Destroy(gameObject);

		} else {
			GameObject.Find ("Audio_Controller").SendMessage ("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			print ("Start IAB");
		}
	
	}

}
