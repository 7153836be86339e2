// Stand-in for the sign-in and leaderboard service's receiver (the object "GPGS"): reached by
// SendMessage; it prints and keeps what it is asked and lives over scene loads.
using UnityEngine;

public class GPGS : MonoBehaviour
{
	void Awake() { DontDestroyOnLoad(gameObject); }
	void Login() { Engine.Ask("GPGS Login"); }
	void ShowLeaderBoard() { Engine.Ask("GPGS ShowLeaderBoard"); }
}
