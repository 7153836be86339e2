/*
 * Shows the static overtaken count in the attached Text each frame.
 */
using UnityEngine;
using UnityEngine.UI; 

public class OverTake_Controller : MonoBehaviour 
{
	public static int overtake; //Number of challengers overtaken.


	void Update () 
	{
		GetComponent<Text> ().text = overtake.ToString ("f0");
	}
}
