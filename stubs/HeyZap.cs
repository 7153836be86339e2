// Stand-in for the ad service's receiver (the object "HeyZap"): menus and play reach it by
// SendMessage; it prints and keeps what it is asked and lives over scene loads.
using UnityEngine;

public class HeyZap : MonoBehaviour
{
	void Awake() { DontDestroyOnLoad(gameObject); }
	void Banner_Show() { Engine.Ask("HeyZap Banner_Show"); }
	void Banner_Hide() { Engine.Ask("HeyZap Banner_Hide"); }
	void Show() { Engine.Ask("HeyZap Show"); }
	void Video_Show() { Engine.Ask("HeyZap Video_Show"); }
}
