/*
 * Destroys its object time seconds after start; time is read once, when the wait begins.
 */
using UnityEngine;
using System.Collections;

public class Destroy_AfterTime : MonoBehaviour {

    public float time = 1;

    public IEnumerator Start() {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
    }

}
