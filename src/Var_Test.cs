/*
 * One second after start, it can wipe all PlayerPrefs and add 60000 or 8800000 to the in-memory
 * money; both money flags can add together. Wiping prefs leaves the static values already loaded
 * unchanged.
 */
using UnityEngine;
using System.Collections;

public class Var_Test : MonoBehaviour {
	
	public bool add_money_small, add_money_big,resert_vars;

	public IEnumerator Start () {
		yield return new WaitForSeconds(1);
		if(resert_vars){PlayerPrefs.DeleteAll();}
		if(add_money_small){Controller.money=Controller.money + 60000;}
		if(add_money_big){Controller.money=Controller.money + 8800000;}
	}

}
