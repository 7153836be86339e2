/*
 * Moves a spawned projectile forward each frame, shows its trail after a short delay and removes
 * the projectile about a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bullet : MonoBehaviour
{
    float speed;
    public GameObject trail;

    public Bullet()
    {
        speed = 300f;
    }

    public virtual IEnumerator Start()
    {
        transform.name = "bullet";
        yield return new WaitForSeconds(0.03f);
        trail.GetComponent<Renderer>().enabled = true;
        transform.name = "bullet";
        // Total life is about 1.03 s, so at 300 units/s a bullet covers roughly 309 units along
        // its local z axis.
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, speed * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
