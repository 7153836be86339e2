/*
 * Spawns one copy of the coins_set prefab at this object's position when it starts.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Creator : MonoBehaviour
{
	public GameObject coins_set;
	
	public virtual void Start()
	{
		GameObject tmp = Instantiate(coins_set);
        tmp.transform.position = new  Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
	}
	
	public virtual void Main()
	{
	}
}
