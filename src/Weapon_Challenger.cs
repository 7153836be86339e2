/*
 * Gives an opponent's gun an on-off firing cycle that runs only from level 3 upward, starting four
 * seconds after spawn. One coroutine flips the shooting flag every 4 s, and another fires a bullet
 * with flare and sound on each pass while the flag is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Weapon_Challenger : MonoBehaviour
{
    public GameObject bullet;
    public GameObject sound;
    public GameObject flare;
    public bool shooting;

    public virtual IEnumerator Start()
    {
        if (Controller.level >= 3)
        {
            yield return new WaitForSeconds(4f);
            // Shooting_Time runs up to its first yield before Shoot starts, so the flag is already
            // flipped when Shoot first checks it.
            StartCoroutine(Shooting_Time());
            StartCoroutine(Shoot());
        }
    }

    public virtual IEnumerator Shooting_Time()
    {
        while (true)
        {
            if (shooting)
                shooting = false;
            else
                shooting = true;
            // The flag flips every 4 s, so firing windows of about 4 s alternate with 4 s of
            // silence.
            yield return new WaitForSeconds(4f);
        }
    }

    public virtual IEnumerator Shoot()
    {
        while (true)
        {
            if (shooting)
            {
                sound.GetComponent<AudioSource>().Play();
                Bullets_Controller.bullets--;
                GameObject bullet_obj_05 = Instantiate(bullet);
                bullet_obj_05.transform.position = transform.position;
                bullet_obj_05.transform.rotation = transform.rotation;
                flare.SetActive(true);
                yield return new WaitForSeconds(0.015f);
                flare.SetActive(false);
                yield return new WaitForSeconds(0f);
            }

            // Each firing pass takes at least 0.015 + 0.1 s, so a 4 s window holds about 34 shots.
            yield return new WaitForSeconds(0.1f);
        }
    }

    public virtual void Main()
    {
    }
}
