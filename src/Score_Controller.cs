using UnityEngine;
using UnityEngine.UI; 

public class Score_Controller : MonoBehaviour 
{
	public static int score; //Coins collected in the STAGE.


	void Update () 
	{
		GetComponent<Text> ().text = score.ToString ("f0");
	}
}
