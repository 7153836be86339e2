/*
 * Marks the finish line. obj is shown only when the parent sits at or beyond the level distance.
 * When the player's collider reaches such a checkpoint during play, play ends. It then spawns the
 * next-level table for first position, or the restart table otherwise.
 */
using UnityEngine;

[System.Serializable]
public class CheckPoint_Final : MonoBehaviour
{
	public static int level_distance = 4000;
	public GameObject scoretable_next;
	public GameObject scoretable_restart;
	public GameObject obj;
	
	public virtual void Start()
	{
		// An unset or zero PlayerPrefs value falls back to 4000.
		level_distance = PlayerPrefs.GetInt("level_distance"); if (level_distance == 0) { level_distance = 4000;}
		
		if( transform.parent.position.z < level_distance ) {
			obj.SetActive(false);
		}
		if( transform.parent.position.z >= level_distance ) {
			obj.SetActive(true);
		}
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if(other.transform.tag == "player_collider" && Controller.can_play)
		{
			if(transform.parent.position.z >= level_distance )
			{
				// Clearing can_play first makes any later entry fail the check above, so only one
				// table is spawned.
				Controller.can_play=false;
				
				if(Position_Controller.position==1){
					Instantiate( scoretable_next );
				}
				else{
					Instantiate( scoretable_restart );
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
