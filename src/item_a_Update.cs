/*
 * Replaces the object named Player with a fresh copy of the car prefab picked by
 * Controller.item_a, placed at this object's position. Awake does this when the scene loads, and
 * Item_a_update repeats it when the Shop's Left and Right buttons change the choice.
 */
using UnityEngine;

[System.Serializable]
public class item_a_Update : MonoBehaviour {
	public GameObject camera_01;
	public GameObject camera_02;
	public GameObject player_01;
	public GameObject player_02;
	public GameObject player_03;
	public GameObject player_04;
	public GameObject player_05;
	public GameObject canvas_buttons;
	public void Awake () {

		// Destroy takes effect at the end of the frame, so the old car still exists while the new
		// one is made; naming the clone Player lets the next call find it.
		Destroy (GameObject.Find ("Player"));

		// A value outside 1 to 5 only removes the old car and spawns none.
		if (Controller.item_a == 1) {
			var clone1 = Instantiate (player_01);
			clone1.transform.position = transform.position;
			clone1.transform.name = "Player";
		}
			
		if (Controller.item_a == 2) {
			var clone2 = Instantiate (player_02);
			clone2.transform.position = transform.position;
			clone2.transform.name = "Player";
		}

		if (Controller.item_a == 3) {
			var clone3 = Instantiate (player_03);
			clone3.transform.position = transform.position;
			clone3.transform.name = "Player";
		}

		if (Controller.item_a == 4) {
			var clone4 = Instantiate (player_04);
			clone4.transform.position = transform.position;
			clone4.transform.name = "Player";
		}

		if (Controller.item_a == 5) {
			var clone5 = Instantiate (player_05);
			clone5.transform.position = transform.position;
			clone5.transform.name = "Player";
		}
	}

	/// <summary>
	/// Same steps as Awake, run again each time the Shop sends this message after Left or Right.
	/// </summary>
	public void Item_a_update () {

		Destroy (GameObject.Find ("Player"));

		if (Controller.item_a == 1) {
			var clone1 = Instantiate (player_01);
			clone1.transform.position = transform.position;
			clone1.transform.name = "Player";
		}

		if (Controller.item_a == 2) {
			var clone2 = Instantiate (player_02);
			clone2.transform.position = transform.position;
			clone2.transform.name = "Player";
		}

		if (Controller.item_a == 3) {
			var clone3 = Instantiate (player_03);
			clone3.transform.position = transform.position;
			clone3.transform.name = "Player";
		}

		if (Controller.item_a == 4) {
			var clone4 = Instantiate (player_04);
			clone4.transform.position = transform.position;
			clone4.transform.name = "Player";
		}

		if (Controller.item_a == 5) {
			var clone5 = Instantiate (player_05);
			clone5.transform.position = transform.position;
			clone5.transform.name = "Player";
		}
	}
}
