using UnityEngine;


/// <summary>
/// Age counter for a spawned segment; when two segments overlap, the younger one is removed.
/// </summary>
[System.Serializable]
public class Level_Check : MonoBehaviour {

	//VALOR DEL CONTADOR PARA RESPAWN DE LEVEL
	public float count;
	
	void Start () {
		
		//INICIA EN CERO
		count = 0;

	}


	void Update () {

		//CONFORME AVANZA EL TIEMPO SE SUMA AL CONTEO
		count += 10* Time.deltaTime;

	}


	/// <summary>
	/// Both overlapping checkers run this; the lower or equal count loses its parent. On equal
	/// counts each side destroys itself, so both segments go.
	/// </summary>
	void OnTriggerStay (Collider other) {

		// SI EL LEVEL CHEQUE LA COLISION

		if (other.transform.tag == "level_check") {
			
			//COMPARA EL CONTADOR DE LEVEL DEL OBJETO Y DEL LEVEL QUE CHEQUEA
			// TODA VEZ QUE SEAN DISTINTOS DESTRUYE EN OBJETO
			if (count <= other.GetComponent<Level_Check>().count)
				Destroy(transform.parent.gameObject);
			else
				Destroy(other.transform.parent.gameObject);
		}

	}

}
