/*
 * Counts hits from challenger bullets against the static Player.life, which is shared with Player.
 * Each hit spawns a spark at the bullet. Once life is used up, a hit spawns an explosion and the
 * restart score table instead. Start sets life back to 10.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_Detector : MonoBehaviour
{
	public bool crashed;
	public GameObject scoretable_restart;
	public GameObject effect_spark;
	public GameObject effect_explosion;
	
	public virtual void Start()
	{
		crashed = false;
		Player.life = 10;
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if( other.transform.tag == "bullet_challenger" && !crashed ) {
			// Starting from 10, ten hits bring life to 0, and the eleventh hit takes this crash
			// branch.
			if(Player.life<1){
				// Setting crashed stops later bullets from entering either branch after the
				// explosion.
				crashed = true;
				
				GameObject explosion = Instantiate( effect_explosion );
				explosion.transform.position = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
				explosion.transform.parent = this.transform;
				
				Crash();
			}
			else{
				Player.life-=1;
				
				GameObject spark = Instantiate( effect_spark );
				spark.transform.position = new Vector3(other.transform.position.x,other.transform.position.y,other.transform.position.z);
				spark.transform.parent = this.transform;
			}
			
			// The bullet is removed whether it caused a spark or the crash.
			Destroy( other.gameObject );
		}
	}
	
	public virtual void Crash()
	{
		Instantiate( scoretable_restart );
	}
	
	public virtual void Main()
	{
	}
}
