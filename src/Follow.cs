/*
 * Each frame eases this object along z toward a point distance units behind the object named
 * "Player". x and y stay fixed.
 */
using UnityEngine;

[System.Serializable]
public class Follow : MonoBehaviour
{
	public GameObject player;
	public float distance;
	/// <summary>
	/// Holds the current z velocity, which SmoothDamp reads and rewrites every frame.
	/// </summary>
	public float yVelocity;
	public float smoothTime;
	
	public Follow()
	{
		this.distance = 4f;
		this.yVelocity = 0.3f;
		this.smoothTime = 0.3f;
	}
	
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	
	public virtual void Update()
	{
		// With distance 4 and the player at z 100, the target is z 96, reached in roughly
		// smoothTime (0.3 s).
		float z = Mathf.SmoothDamp(this.transform.position.z, player.transform.position.z - distance, ref this.yVelocity, smoothTime);
		this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, z);
	}
	
	public virtual void Main()
	{
	}
}
