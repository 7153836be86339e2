using UnityEngine;

[System.Serializable]
public class Flip : MonoBehaviour {

  
	void Start () {
      
    //FLIP, VOLTEAR X, -1 - 1 INVERSE

	  			if(Random.Range(1, 10) <= 5)
 				{
					// Random.Range with ints excludes the upper bound, so it yields 1 to 9; values
					// 1 to 5 pass, giving a 5 in 9 chance to mirror.
					// Mirrors on X by setting the scale to exactly -1, so this assumes the car's
					// original X scale is 1.
					transform.localScale = new Vector3(-1, transform.localScale.y, transform.localScale.z);
				}

    }

}
