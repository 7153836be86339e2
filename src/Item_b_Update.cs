/*
 * Shows the one weapon object that matches Controller.item_b and hides the rest, once at start
 * and, in level 1, again every 0.1 seconds so picks made in the Item B panel appear without
 * reloading the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Item_b_Update : MonoBehaviour {
	public GameObject weapon_01;
	public GameObject weapon_02;
	public GameObject weapon_03;
	public GameObject weapon_04;
	public GameObject weapon_05;

	public void Start () {

		// All five are hidden first, so a value outside 1 to 5, such as 0, leaves no weapon
		// visible.
		weapon_01.SetActive (false);
		weapon_02.SetActive (false);
		weapon_03.SetActive (false);
		weapon_04.SetActive (false);
		weapon_05.SetActive (false);

		if (Controller.item_b == 1) {
			weapon_01.SetActive (true);
		}

		if (Controller.item_b == 2) {
			weapon_02.SetActive (true);
		}

		if (Controller.item_b == 3) {
			weapon_03.SetActive (true);
		}

		if (Controller.item_b == 4) {
			weapon_04.SetActive (true);
		}

		if (Controller.item_b == 5) {
			weapon_05.SetActive (true);
		}

		// Application.loadedLevel is the build index of the loaded scene; only index 1 keeps
		// polling.
		if (Application.loadedLevel == 1) {
			StartCoroutine (Update_Weapon());
		}

	}

	public IEnumerator Update_Weapon () {

		while (true) {
		

			weapon_01.SetActive (false);
		weapon_02.SetActive (false);
		weapon_03.SetActive (false);
		weapon_04.SetActive (false);
		weapon_05.SetActive (false);
		
		if (Controller.item_b == 1) {
			weapon_01.SetActive (true);
		}
		
		if (Controller.item_b == 2) {
			weapon_02.SetActive (true);
		}
		
		if (Controller.item_b == 3) {
			weapon_03.SetActive (true);
		}
		
		if (Controller.item_b == 4) {
			weapon_04.SetActive (true);
		}
		
		if (Controller.item_b == 5) {
			weapon_05.SetActive (true);
		}

			yield return new WaitForSeconds (0.1f);
		}

	}

}
