using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Money : MonoBehaviour {

	//MUESTRA EL VALOR DE DINERO VIRTUAL
	void Update () {

    //ACTUALIZA EL TEXTO CON EL VALOR DEL DINERO VIRTUAL
 		GetComponent<Text>().text = Controller.money.ToString("f0");

	}

}
