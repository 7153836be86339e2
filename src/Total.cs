using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Total : MonoBehaviour {

  //SUMA DISTANCE HIGHSPEED OVERTAKE BONUS
	[System.NonSerialized]	public static int total;

	void Start () {
	
		total = 0;

    //TOTAL ES LA SUMATORIA DE LAS 4 VARIABLES DE LOS SCORES
    total = (int) (Distance_Controller.distance + HighSpeed_Controller.highspeed + OverTake_Controller.overtake + Bonus_Controller.bonus);

    //ANADE A LOS CREDITOS VIRTUALES
    Controller.money += total;

    //SAVE DATA
    PlayerPrefs.SetInt("money", Controller.money);
    PlayerPrefs.SetInt("score", total);
    
    //MUESTRA EL TEXTO CON VALORES
    GetComponent<Text>().text = total.ToString("f0");

	}


}
