/*
 * Each frame writes the static turbo_score into this Text with no decimals, so 12.6 shows as 13.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Turbo_Score_Controller : MonoBehaviour {

	[System.NonSerialized]	public static float turbo_score;

	public bool shade;

	void Update () {
		// Update score value
 		GetComponent<Text>().text = turbo_score.ToString("f0");

  	}

}
