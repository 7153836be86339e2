/*
 * Slides this object sideways toward one of four lane x values chosen by the static position.
 * SmoothDamp eases the move while y and z stay put.
 */
using UnityEngine;

[System.Serializable]
public class Player_Position : MonoBehaviour
{
	/// <summary>
	/// Shared lane index from 1 to 4, starting at 2. Any other value leaves the object where it is.
	/// </summary>
	public static int position = 2;
	public float position_01;
	public float position_02;
	public float position_03;
	public float position_04;
	/// <summary>
	/// Holds SmoothDamp's x velocity, kept across frames and lane changes so a new target continues
	/// from the current motion.
	/// </summary>
	public float yVelocity;
	public float smoothTime;
	
	public Player_Position()
	{
		this.yVelocity = 0.3f;
		this.smoothTime = 0.3f;
	}
	
	public virtual void Update()
	{
		if( position == 1 ) {
			// For example, with position_01 at -3 and position_02 at 0, switching from 2 to 1
			// eases x from 0 toward -3 in roughly smoothTime (0.3 s).
			float x = Mathf.SmoothDamp(this.transform.position.x, position_01, ref this.yVelocity, smoothTime);
			this.transform.position = new Vector3(x, this.transform.position.y, this.transform.position.z);
		}
		if( position == 2 ) {
			float x = Mathf.SmoothDamp(this.transform.position.x, position_02, ref this.yVelocity, smoothTime);
			this.transform.position = new Vector3(x, this.transform.position.y, this.transform.position.z);
		}
		if( position == 3 ) {
			float x = Mathf.SmoothDamp(this.transform.position.x, position_03, ref this.yVelocity, smoothTime);
			this.transform.position = new Vector3(x, this.transform.position.y, this.transform.position.z);
		}
		if( position == 4 ) {
			float x = Mathf.SmoothDamp(this.transform.position.x, position_04, ref this.yVelocity, smoothTime);
			this.transform.position = new Vector3(x, this.transform.position.y, this.transform.position.z);
		}
	}
	
	public virtual void Main()
	{
	}
}
