/*
 * Runs the firing loop for the player's weapon. While the static shooting flag is set, it spawns
 * bullets at this transform's position and rotation, flashes the flare and plays the sound. The
 * firing pattern comes from the static weapon number, copied from Controller.item_b at start. Each
 * shot takes one from the shared Bullets_Controller.bullets count. When the count is empty,
 * control passes to Reload, which refills it to 60 after a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Weapon : MonoBehaviour
{
    public GameObject bullet;
    public GameObject sound;
    public GameObject flare;
    [System.NonSerialized]
    public static bool shooting;
    public bool reloading;
    [System.NonSerialized]
    public static int weapon = 1;

    /// <summary>
    /// Both flags are reset before the loop starts so a new instance neither fires at once nor
    /// stays locked in a reload; shooting is static and would otherwise keep its last value across
    /// instances.
    /// </summary>
    public virtual void Start()
    {
        weapon = Controller.item_b;
        shooting = false;
        reloading = false;
        StartCoroutine(Shoot());
    }

    /// <summary>
    /// Each pass of the outer loop handles at most one volley and then waits another 0.1 s, so the
    /// tail delay in each branch adds to that base wait.
    /// </summary>
    public virtual IEnumerator Shoot()
    {
        while (true)
        {
            if (shooting)
            {
                // Weapon 1 fires one bullet per pass. A pass takes about 0.015 + 0.2 + 0.1 = 0.315
                // s, roughly three shots a second.
                if (weapon == 1)
                {
                    // With no bullets left, the branch starts Reload instead of firing. The
                    // reloading flag keeps the Reload calls from later passes from starting a
                    // second refill.
                    if (Bullets_Controller.bullets > 0)
                    {
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_01 = Instantiate(bullet);
                        bullet_obj_01.transform.position = transform.position;
                        bullet_obj_01.transform.rotation = transform.rotation;
                        flare.SetActive(true);
                        yield return new WaitForSeconds(0.015f);
                        flare.SetActive(false);
                        yield return new WaitForSeconds(0.2f);
                    }
                    else
                        StartCoroutine(Reload());
                }

                // Weapon 2 fires a two-shot burst with the shots 0.115 s apart, then pauses 0.6 s
                // plus the loop's 0.1 s before the next burst.
                if (weapon == 2)
                {
                    if (Bullets_Controller.bullets > 0)
                    {
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_011 = Instantiate(bullet);
                        bullet_obj_011.transform.position = transform.position;
                        bullet_obj_011.transform.rotation = transform.rotation;
                        flare.SetActive(true);
                        yield return new WaitForSeconds(0.015f);
                        flare.SetActive(false);
                        yield return new WaitForSeconds(0.1f);
                        sound.GetComponent<AudioSource>().Stop();
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_012 = Instantiate(bullet);
                        bullet_obj_012.transform.position = transform.position;
                        bullet_obj_012.transform.rotation = transform.rotation;
                        yield return new WaitForSeconds(0.6f);
                    }
                    else
                        StartCoroutine(Reload());
                }

                // Weapon 3 fires single shots about every 0.015 + 0.01 + 0.1 = 0.125 s, about
                // eight per second.
                if (weapon == 3)
                {
                    if (Bullets_Controller.bullets > 0)
                    {
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_013 = Instantiate(bullet);
                        bullet_obj_013.transform.position = transform.position;
                        bullet_obj_013.transform.rotation = transform.rotation;
                        flare.SetActive(true);
                        yield return new WaitForSeconds(0.015f);
                        flare.SetActive(false);
                        yield return new WaitForSeconds(0.01f);
                    }
                    else
                        StartCoroutine(Reload());
                }

                // Weapon 4 fires a three-shot burst, each shot with its own flare and spaced 0.115
                // s apart. A 0.6 s pause follows, before the loop's own 0.1 s wait.
                if (weapon == 4)
                {
                    if (Bullets_Controller.bullets > 0)
                    {
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_014 = Instantiate(bullet);
                        bullet_obj_014.transform.position = transform.position;
                        bullet_obj_014.transform.rotation = transform.rotation;
                        flare.SetActive(true);
                        yield return new WaitForSeconds(0.015f);
                        flare.SetActive(false);
                        yield return new WaitForSeconds(0.1f);
                        sound.GetComponent<AudioSource>().Stop();
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_015 = Instantiate(bullet);
                        bullet_obj_015.transform.position = transform.position;
                        bullet_obj_015.transform.rotation = transform.rotation;
                        flare.SetActive(true);
                        yield return new WaitForSeconds(0.015f);
                        flare.SetActive(false);
                        yield return new WaitForSeconds(0.1f);
                        sound.GetComponent<AudioSource>().Stop();
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_016 = Instantiate(bullet);
                        bullet_obj_016.transform.position = transform.position;
                        bullet_obj_016.transform.rotation = transform.rotation;
                        flare.SetActive(true);
                        yield return new WaitForSeconds(0.015f);
                        flare.SetActive(false);
                        yield return new WaitForSeconds(0.6f);
                    }
                    else
                        StartCoroutine(Reload());
                }

                // Weapon 5 adds no delay of its own beyond the flare, so its rate is set by the
                // 0.015 s flash and the loop's 0.1 s wait.
                if (weapon == 5)
                {
                    if (Bullets_Controller.bullets > 0)
                    {
                        sound.GetComponent<AudioSource>().Play();
                        Bullets_Controller.bullets--;
                        GameObject bullet_obj_017 = Instantiate(bullet);
                        bullet_obj_017.transform.position = transform.position;
                        bullet_obj_017.transform.rotation = transform.rotation;
                        flare.SetActive(true);
                        yield return new WaitForSeconds(0.015f);
                        flare.SetActive(false);
                        yield return new WaitForSeconds(0f);
                    }
                    else
                        StartCoroutine(Reload());
                }
            }

            // This wait runs on every pass, firing or not. An idle weapon therefore checks the
            // shooting flag about ten times a second, and the loop never repeats within one frame.
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Reload empties the count first so the firing branches skip while the 1 s refill runs. It
    /// then plays the reload sound from the parent's AudioSource component.
    /// </summary>
    public virtual IEnumerator Reload()
    {
        if (!reloading)
        {
            reloading = true;
            Bullets_Controller.bullets = 0;
            transform.parent.GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
            // The reloading flag clears only after the refill, so any Reload started in the
            // meantime does nothing.
            Bullets_Controller.bullets = 60;
            reloading = false;
        }
    }

    public virtual void Main()
    {
    }
}
