/*
 * Turns its UI element by -0.6 degrees about z every frame, so spin speed follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Special_Offer_Star_Rotate : MonoBehaviour {
	private float speed = -0.6f;

	public void Update () {
		GetComponent<RectTransform> ().Rotate (new Vector3 (0, 0, speed));
	}
}
