/*
 * Holds game-wide state in static fields that other scripts read and write directly. On start it
 * fixes the screen mode and keeps the object across scene loads. It then reads saved values from
 * PlayerPrefs and loads the MainMenu scene four seconds later.
 */
using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour {

	public static bool can_play;
	public static bool paused;
	public static int money;
	public static int played;
	public int level_set=1;
	public static int music;
	public static int level = 1;
	public static int item_a=1;
	public static int item_a_01 = 1;
	public static int item_a_02,item_a_03,item_a_04,item_a_05,item_a_06;
	public static int item_b=1;
	public static int item_b_01 = 1;
	public static int item_b_02,item_b_03,item_b_04,item_b_05;
	public static int item_c=1;
	public static int item_c_01 = 1;
	public static int item_c_02,item_c_03,item_c_04,item_c_05;
	
	public IEnumerator Start () {
		Screen.SetResolution (1280,800,true);
		DontDestroyOnLoad(transform.gameObject);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		GetInt ();
		yield return new WaitForSeconds(4);	
		Application.LoadLevel ("MainMenu");
	}


	public void GetInt(){
		money = PlayerPrefs.GetInt ("money");
		music = PlayerPrefs.GetInt ("music");
		level = PlayerPrefs.GetInt ("level");
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 is treated as unsaved and becomes
		// level 1; the three item selections below are handled the same way.
		if (level == 0) {level = 1;}
		played = PlayerPrefs.GetInt ("played");
		// A zero played value marks a first run: money is set to 20000 and played is saved as 1,
		// so later runs skip this branch.
		if (played == 0) {money = 20000;played = 1; PlayerPrefs.SetInt("played", played);}

		item_a = PlayerPrefs.GetInt ("item_a");
		item_b = PlayerPrefs.GetInt ("item_b");
		item_c = PlayerPrefs.GetInt ("item_c");
		if (item_a == 0) {item_a = 1;}
		if (item_b == 0) {item_b = 1;}
		if (item_c == 0) {item_c = 1;}
		// level_set overrides the saved level when it is above 1; for example, level_set 5 starts
		// at level 5.
		if(level_set>1){level = level_set;}
	}
	
}
