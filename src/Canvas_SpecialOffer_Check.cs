/*
 * After a three-second wait, counts launches in PlayerPrefs and spawns the special-offer pop-up on
 * every fourth one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Canvas_SpecialOffer_Check : MonoBehaviour {
	public int special_offer;
	public GameObject special_offer_obj;
	public IEnumerator Start () {
		yield return new WaitForSeconds (3);
		special_offer = PlayerPrefs.GetInt ("special_offer");
		special_offer++;
		PlayerPrefs.SetInt ("special_offer", special_offer);
		if (special_offer == 1) {
		Instantiate (special_offer_obj);
		}
		// A stored 3 becomes 4 above and is reset to 0 here, so the next launch counts to 1 and
		// shows the offer again.
		if (special_offer > 3) {
			special_offer = 0;
		}
			PlayerPrefs.SetInt ("special_offer", special_offer);
	}
}
