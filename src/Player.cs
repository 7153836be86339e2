/*
 * Renames its object to "Player" in Awake, before other components look it up by that name in
 * Start. Each challenger bullet costs 0.2 life and leaves a spark. Once life is 1 or less, a hit
 * sends Crash to the parent and explodes instead.
 */
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour
{
	public bool crashed;
	public GameObject effect_spark;
	public GameObject effect_explosion;
	/// <summary>
	/// Static and shared with Bullet_Detector, which resets it to 10 and subtracts whole points.
	/// </summary>
	public static float life = 10;
	
	public virtual void Awake()
	{
		this.transform.name = "Player";
	}
	
	public virtual void Start()
	{
		crashed = false;
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if( other.transform.tag == "bullet_challenger" && !crashed ) {
			// From 10, 45 hits bring life near 1, so about the 46th hit crashes; float rounding
			// decides the exact count.
			if(life>1){
				life-=0.2f;
				
				GameObject spark = Instantiate( effect_spark );
				spark.transform.position = new Vector3(other.transform.position.x,other.transform.position.y,other.transform.position.z);
				spark.transform.parent = this.transform;
			}
			else{
				transform.parent.SendMessage( "Crash", SendMessageOptions.DontRequireReceiver );
				crashed = true;
				
				GameObject explosion = Instantiate( effect_explosion );
				explosion.transform.position = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
				explosion.transform.parent = this.transform;
			}
			
			Destroy( other.gameObject );
		}
	}
	
	public virtual void Main()
	{
	}
}
