/*
 * Every frame, sets the x scale of the speed and power bar objects from a fixed pair per car in
 * Controller.item_a, keeping their y and z scale.
 */
using UnityEngine;

[System.Serializable]
public class Statistic : MonoBehaviour {
	public GameObject speed;
	public GameObject power;
	public void Update () {

		// No branch matches values outside 1 to 5, so the bars then keep their last scale.
		if (Controller.item_a == 1) {
			// Car 1 gets speed 0.5 and power 0.3; the pairs rise with car number up to 0.72 and
			// 0.74 for car 5.
			float SpeedX = 0.5f;
			// localScale returns a struct copy, so the vector is read, changed and written back;
			// assigning to localScale.x directly does not compile.
			Vector3 v3Scale_speed = speed.transform.localScale;
			v3Scale_speed.x = SpeedX;
			speed.transform.localScale = v3Scale_speed;
		}

		if (Controller.item_a == 1) {
			float PowerX = 0.3f;
			Vector3 v3Scale_power = power.transform.localScale;
			v3Scale_power.x = PowerX;
			power.transform.localScale = v3Scale_power;
		}

		if (Controller.item_a == 2) {
			float SpeedX = 0.52f;
			Vector3 v3Scale_speed = speed.transform.localScale;
			v3Scale_speed.x = SpeedX;
			speed.transform.localScale = v3Scale_speed;
		}

		if (Controller.item_a == 2) {
			float PowerX = 0.34f;
			Vector3 v3Scale_power = power.transform.localScale;
			v3Scale_power.x = PowerX;
			power.transform.localScale = v3Scale_power;
		}

		if (Controller.item_a == 3) {
			float SpeedX = 0.56f;
			Vector3 v3Scale_speed = speed.transform.localScale;
			v3Scale_speed.x = SpeedX;
			speed.transform.localScale = v3Scale_speed;
		}

		if (Controller.item_a == 3) {
			float PowerX = 0.55f;
			Vector3 v3Scale_power = power.transform.localScale;
			v3Scale_power.x = PowerX;
			power.transform.localScale = v3Scale_power;
		}

		if (Controller.item_a == 4) {
			float SpeedX = 0.64f;
			Vector3 v3Scale_speed = speed.transform.localScale;
			v3Scale_speed.x = SpeedX;
			speed.transform.localScale = v3Scale_speed;
		}

		if (Controller.item_a == 4) {
			float PowerX = 0.7f;
			Vector3 v3Scale_power = power.transform.localScale;
			v3Scale_power.x = PowerX;
			power.transform.localScale = v3Scale_power;
		}

		if (Controller.item_a == 5) {
			float SpeedX = 0.72f;
			Vector3 v3Scale_speed = speed.transform.localScale;
			v3Scale_speed.x = SpeedX;
			speed.transform.localScale = v3Scale_speed;
		}

		if (Controller.item_a == 5) {
			float PowerX = 0.74f;
			Vector3 v3Scale_power = power.transform.localScale;
			v3Scale_power.x = PowerX;
			power.transform.localScale = v3Scale_power;
		}

	}
}
