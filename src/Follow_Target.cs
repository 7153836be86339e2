using UnityEngine;

public class Follow_Target : MonoBehaviour {

	public GameObject target;

	public void Start () {	
	}

	/// <summary>
	/// Copies the target's position and rotation every frame; target must be assigned.
	/// </summary>
	public void Update () {
		transform.position = target.transform.position; //This will allow to follow a target position
		transform.rotation = target.transform.rotation; //This will allow to follow a target rotation
}
}
