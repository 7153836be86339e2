using UnityEngine;

[System.Serializable]
public class Button_Rate : MonoBehaviour {

	public string package_name;

	//ABRE EL PLAY STORE CON EL PAQUETE SELECCIONADO
	public void Button () {
		Application.OpenURL("market://details?id=" + package_name);
	}

}
