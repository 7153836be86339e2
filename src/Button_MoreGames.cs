using UnityEngine;

[System.Serializable]
public class Button_MoreGames : MonoBehaviour {

	public void Button () {

		//ABRE PAGINA DE TORVOFEN GAMES
		Application.OpenURL("market://search?q=Torvofen Games");
	}

}
