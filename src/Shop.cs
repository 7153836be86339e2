/*
 * Car selection shop screen. Left and Right step the shared Controller.item_a within 1 to
 * item_a_qty and tell the item_a_Update object to respawn the matching car. Update, every frame,
 * works out from the ownership flags whether the current car is locked, shows its price and
 * toggles the Next, Buy and arrow buttons. Buy pays for the current car from Controller.money or,
 * if short, starts a Google Play purchase; Next saves the choice and swaps to the next prefab, as
 * Back, UpGrade and Weapons swap to theirs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[System.Serializable]
public class Shop : MonoBehaviour {

	/// <summary>
	/// Upper bound for Controller.item_a when stepping right; with the default 4, car 4 is the last
	/// one reachable.
	/// </summary>
	public int item_a_qty = 4;
	/// <summary>
	/// The car 1 price is only displayed by Update; Buy has no branch for car 1.
	/// </summary>
	private int item_a_01_price = 40000;
	private int item_a_02_price = 60000;
	private int item_a_03_price = 75000;
	private int item_a_04_price = 90000;
	private int item_a_05_price = 120000;
	public GameObject button_next;
	public GameObject button_buy;
	public GameObject price;
	public bool locked = false;
	public GameObject next;
	public GameObject back;
	public GameObject upgrade;
	public GameObject weapons;
	public GameObject button_left;
	public GameObject button_right;
	public void Start () {

		// 0 means no car chosen yet, so car 1 is used.
		if (Controller.item_a == 0) {
			Controller.item_a = 1;
		}

		// Ownership of cars 2 to 5 comes from PlayerPrefs, where a missing key reads as 0, meaning
		// not owned; car 1's flag is not loaded here.
		Controller.item_a_02 = PlayerPrefs.GetInt("item_a_02");
		Controller.item_a_03 = PlayerPrefs.GetInt("item_a_03");
		Controller.item_a_04 = PlayerPrefs.GetInt("item_a_04");
		Controller.item_a_05 = PlayerPrefs.GetInt("item_a_05");

		// With DontRequireReceiver, no error is raised if the found object has no matching method.
		GameObject.Find ("item_a_Update").SendMessage ("item_a_Update", SendMessageOptions.DontRequireReceiver);
	}

	public void Next () {
		// The choice is saved only here, so a car browsed but not confirmed with Next is not kept.
		PlayerPrefs.SetInt ("item_a", Controller.item_a);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (next);
		Destroy(gameObject);
	}

	public void Back () {
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (back);
		Destroy(gameObject);
	}

	public void UpGrade () {
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (upgrade);
		Destroy(gameObject);
	}

	public void Weapons () {
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (weapons);
		Destroy(gameObject);
	}

	/// <summary>
	/// Only the current car is handled; for example, on car 3 with 80000 money the 75000 price is
	/// taken, leaving 5000, and item_a_03 becomes 1 in memory and in PlayerPrefs.
	/// </summary>
	public void Buy () {

		if (Controller.item_a == 2) {
			if (Controller.money >= item_a_02_price) {
				Controller.money = Controller.money - item_a_02_price;
				Controller.item_a_02 = 1;
				PlayerPrefs.SetInt ("item_a_02", 1);
				GameObject.Find ("Audio_Controller").SendMessage ("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				// Short of money, a Google Play in-app purchase for the car's product id starts
				// instead; nothing in this method grants the car afterwards.
				GoogleIAB.Instance().Purchase ("car02", null);
			}
		}

		if (Controller.item_a == 3) {
			if (Controller.money >= item_a_03_price) {
				Controller.money = Controller.money - item_a_03_price;
				Controller.item_a_03 = 1;
				PlayerPrefs.SetInt ("item_a_03", 1);
				GameObject.Find ("Audio_Controller").SendMessage ("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				GoogleIAB.Instance().Purchase ("car03", null);
			}
		}

		if (Controller.item_a == 4) {
			if (Controller.money >= item_a_04_price) {
				Controller.money = Controller.money - item_a_04_price;
				Controller.item_a_04 = 1;
				PlayerPrefs.SetInt ("item_a_04", 1);
				GameObject.Find ("Audio_Controller").SendMessage ("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				GoogleIAB.Instance().Purchase ("car04", null);
			}
		}

		if (Controller.item_a == 5) {
			if (Controller.money >= item_a_05_price) {
				Controller.money = Controller.money - item_a_05_price;
				Controller.item_a_05 = 1;
				PlayerPrefs.SetInt ("item_a_05", 1);
				GameObject.Find ("Audio_Controller").SendMessage ("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				GoogleIAB.Instance().Purchase ("car05", null);
			}
		}

		PlayerPrefs.SetInt ("money", Controller.money);

	}

	public void Right () {
		if (Controller.item_a < item_a_qty) {
			Controller.item_a++;
		}
		GameObject.Find ("item_a_Update").SendMessage ("Item_a_update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Left () {
		if (Controller.item_a > 1) {
			Controller.item_a--;
		}
		GameObject.Find ("item_a_Update").SendMessage ("Item_a_update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Each car block sets locked and the price text only when it is the current car; for any other
	/// value, locked keeps its last state.
	/// </summary>
	public void Update () {

		//Car 01
		if (Controller.item_a == 1 && Controller.item_a_01 == 1) {
			locked = false;
		}
		if (Controller.item_a == 1 && Controller.item_a_01 == 0) {
			locked = true;
		}
		if (Controller.item_a == 1 && Controller.item_a_01 == 0) {
			price.GetComponent<Text> ().text = item_a_01_price.ToString ("f0");
		}

		//Car 02
		if (Controller.item_a == 2 && Controller.item_a_02 == 1) {
			locked = false;
		}
		if (Controller.item_a == 2 && Controller.item_a_02 == 0) {
			locked = true;
		}
		if (Controller.item_a == 2 && Controller.item_a_02 == 0) {
			price.GetComponent<Text> ().text = item_a_02_price.ToString ("f0");
		}

		//Car 03
		if (Controller.item_a == 3 && Controller.item_a_03 == 1) {
			locked = false;
		}
		if (Controller.item_a == 3 && Controller.item_a_03 == 0) {
			locked = true;
		}
		if (Controller.item_a == 3 && Controller.item_a_03 == 0) {
			price.GetComponent<Text> ().text = item_a_03_price.ToString ("f0");
		}

		//Car 04
		if (Controller.item_a == 4 && Controller.item_a_04 == 1) {
			locked = false;
		}
		if (Controller.item_a == 4 && Controller.item_a_04 == 0) {
			locked = true;
		}
		if (Controller.item_a == 4 && Controller.item_a_04 == 0) {
			price.GetComponent<Text> ().text = item_a_04_price.ToString ("f0");
		}

		//Car 05
		if (Controller.item_a == 5 && Controller.item_a_05 == 1) {
			locked = false;
		}
		if (Controller.item_a == 5 && Controller.item_a_05 == 0) {
			locked = true;
		}
		if (Controller.item_a == 5 && Controller.item_a_05 == 0) {
			price.GetComponent<Text> ().text = item_a_05_price.ToString ("f0");
		}

		//Buttons
		if (locked == false) {
			button_next.SetActive(true);
		}
		if (locked) {
			button_next.SetActive(false);
		}
		if (locked == false) {
			button_buy.SetActive(false);
		}
		if (locked) {
			button_buy.SetActive(true);
		}

		// The arrows are hidden at the ends of 1 to item_a_qty, the same bounds Left and Right
		// enforce.
		if (Controller.item_a <= 1) {
			button_left.SetActive(false);
		}
		if (Controller.item_a > 1) {
			button_left.SetActive(true);
		}
		if (Controller.item_a >= item_a_qty) {
			button_right.SetActive(false);
		}
		if (Controller.item_a < item_a_qty) {
			button_right.SetActive(true);
		}

	}
}
