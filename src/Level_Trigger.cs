/*
 * Spawns new city sections when the player's collider enters this trigger, placing a random prefab
 * one distance away from the parent along each enabled direction. Start forces forward on. The
 * forward spawn happens only on the first entry, while backward, left and right spawn again on
 * every entry.
 */
using UnityEngine;

[System.Serializable]
public class Level_Trigger : MonoBehaviour {

	public GameObject[] level;
	public int level_qty = 1;
	public float distance;

	//EL PLAYER
	public GameObject player;
  
	//SI NIVEL TAL, CREA
	public bool create = true;
	public bool remove;
	//FLAGS PARA TIPOS DE SPAWN
	public bool forward;
	public bool backward;
	public bool left;
	public bool right;


	//INICIA POSICION
	void Start () {

		forward = true;
		transform.parent.transform.name = "lev";
		player = GameObject.Find("Player");

	}


	void OnTriggerEnter (Collider other) {

		//DETECTA TIPO DE LEVEL DETECTIVE, ADELANTE O ATRAS
			if(other.transform.tag == "player_collider") {
				// Clearing forward before spawning stops a second forward section from appearing
				// on later entries.
				if(forward) {
					//CAMBIA SPAWN
					forward = false;
					// CREA OBJETO
					var _level = Instantiate (level[Random.Range(0, level_qty)]);
					//UBICACION Y DISTANCIA 
					Vector3 _position = _level.transform.position;
					// Only z is replaced, so the prefab keeps its own x and y; with the parent at
					// z 200 and distance 100, the section lands at z 300.
					_position.z = transform.parent.transform.position.z + distance;
					_level.transform.position = _position;
					//RENOMBRA
					_level.name = _level.name.Replace("city", "cityclone");
				}

				if(backward) {
					// Integer Random.Range excludes the upper bound, so indices run from 0 to
					// level_qty minus 1; level_qty must not exceed the array length.
					var _level2 = Instantiate (level[Random.Range(0, level_qty)]);
					_level2.name = _level2.name.Replace("city", "cityclone");
					Vector3 _position2 = _level2.transform.position;
					_position2.z = transform.parent.transform.position.z - distance;
					_level2.transform.position = _position2;
				}

				if(left) {
					var _level3 = Instantiate (level[Random.Range(0, level_qty)]);
					_level3.name = _level3.name.Replace("city", "cityclone");
					Vector3 _position3 = _level3.transform.position;
					_position3.x = transform.parent.transform.position.x - distance;
					_level3.transform.position = _position3;
				}

				if(right) {
					var _level4 = Instantiate (level[Random.Range(0, level_qty)]);
					_level4.name = _level4.name.Replace("city", "cityclone");
					Vector3 _position4 = _level4.transform.position;
					_position4.x = transform.parent.transform.position.x + distance;
					_level4.transform.position = _position4;
				}
			}
	}

	void Update () {
	
	}

}
