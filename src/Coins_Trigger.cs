/*
 * A coin pickup. While play is allowed, contact with a Player-tagged collider adds 100 to the
 * shared score, spawns the score effect and removes the coin.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Trigger : MonoBehaviour
{
	public GameObject effect_score;
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if( Controller.can_play && other.transform.tag == "Player" ) {
			Score_Controller.score += 100;
			Instantiate( effect_score );
			Destroy( this.gameObject );
		}
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
