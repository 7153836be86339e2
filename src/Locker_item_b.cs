/*
 * A buyable locker item that gets its price from its object name (locker_01 to locker_05), then
 * checks saved PlayerPrefs every 0.2 seconds and destroys itself once its own flag reads 1. Unlock
 * spends Controller.money when it covers the price. It then sets the matching static flag, saves
 * the balance and all five flags, and removes the object. If the money is short, it opens an
 * in-app purchase instead. The static flags are shared by every instance and are reloaded from
 * storage on each poll.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[Serializable]
public class Locker_item_b : MonoBehaviour
{
    [NonSerialized]
    public static int locker_item_b_01;
    [NonSerialized]
    public static int locker_item_b_02;
    [NonSerialized]
    public static int locker_item_b_03;
    [NonSerialized]
    public static int locker_item_b_04;
    [NonSerialized]
    public static int locker_item_b_05;
    /// <summary>
    /// Set to 5000 by the constructor. Objects whose names match none of the five lockers keep that
    /// default.
    /// </summary>
    float price;
    public Locker_item_b()
    {
        this.price = 5000;
    }
    /// <summary>
    /// Unity runs this as a coroutine. The loop keeps going until the GameObject is destroyed,
    /// which also stops the coroutine.
    /// </summary>
    public virtual IEnumerator Start()
    {
        if (this.transform.name == "locker_01")
        {
            this.price = 20000;
        }
        if (this.transform.name == "locker_02")
        {
            this.price = 30000;
        }
        if (this.transform.name == "locker_03")
        {
            this.price = 40000;
        }
        if (this.transform.name == "locker_04")
        {
            this.price = 50000;
        }
        if (this.transform.name == "locker_05")
        {
            this.price = 80000;
        }
        while (true)
        {
            // Reading every pass means a purchase saved by another instance reaches this one
            // within about 0.2 seconds. A missing key reads as 0, so an item that was never bought
            // stays in place.
            Locker_item_b.locker_item_b_01 = PlayerPrefs.GetInt("locker_item_b_01");
            Locker_item_b.locker_item_b_02 = PlayerPrefs.GetInt("locker_item_b_02");
            Locker_item_b.locker_item_b_03 = PlayerPrefs.GetInt("locker_item_b_03");
            Locker_item_b.locker_item_b_04 = PlayerPrefs.GetInt("locker_item_b_04");
            Locker_item_b.locker_item_b_05 = PlayerPrefs.GetInt("locker_item_b_05");
            if (this.transform.name == "locker_01" && Locker_item_b.locker_item_b_01 == 1)
            {
                Destroy(gameObject);
            }
            if (this.transform.name == "locker_02" && Locker_item_b.locker_item_b_02 == 1)
            {
                Destroy(gameObject);
            }
            if (this.transform.name == "locker_03" && Locker_item_b.locker_item_b_03 == 1)
            {
                Destroy(gameObject);
            }
            if (this.transform.name == "locker_04" && Locker_item_b.locker_item_b_04 == 1)
            {
                Destroy(gameObject);
            }
            if (this.transform.name == "locker_05" && Locker_item_b.locker_item_b_05 == 1)
            {
                Destroy(gameObject);
            }
            yield return new WaitForSeconds(0.2f);
        }
    }
    public virtual void Unlock()
    {
        // For example, locker_03 costs 40000, so with 45000 money the purchase goes through and
        // leaves a balance of 5000.
        if (Controller.money >= this.price)
        {
            // The cast is needed because price is a float and money is an int.
            Controller.money = (int)(Controller.money - this.price);
            PlayerPrefs.SetInt("money", Controller.money);
            GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            if (this.transform.name == "locker_01")
            {
                Locker_item_b.locker_item_b_01 = 1;
            }
            if (this.transform.name == "locker_02")
            {
                Locker_item_b.locker_item_b_02 = 1;
            }
            if (this.transform.name == "locker_03")
            {
                Locker_item_b.locker_item_b_03 = 1;
            }
            if (this.transform.name == "locker_04")
            {
                Locker_item_b.locker_item_b_04 = 1;
            }
            if (this.transform.name == "locker_05")
            {
                Locker_item_b.locker_item_b_05 = 1;
            }
            // All five keys are rewritten, not only the one just bought. The other values come
            // from the static fields, which the polling loop refreshed from storage.
            PlayerPrefs.SetInt("locker_item_b_01", Locker_item_b.locker_item_b_01);
            PlayerPrefs.SetInt("locker_item_b_02", Locker_item_b.locker_item_b_02);
            PlayerPrefs.SetInt("locker_item_b_03", Locker_item_b.locker_item_b_03);
            PlayerPrefs.SetInt("locker_item_b_04", Locker_item_b.locker_item_b_04);
            PlayerPrefs.SetInt("locker_item_b_05", Locker_item_b.locker_item_b_05);
            if (this.transform.name == "locker_01")
            {
                print("Item B 01 Bought");
            }
            if (this.transform.name == "locker_02")
            {
                print("Item B 02 Bought");
            }
            if (this.transform.name == "locker_03")
            {
                print("Item B 03 Bought");
            }
            if (this.transform.name == "locker_04")
            {
                print("Item B 04 Bought");
            }
            if (this.transform.name == "locker_05")
            {
                print("Item B 05 Bought");
            }
            Destroy(gameObject);
        }
        else
        {
            // Without enough money, this starts a purchase of the "weapons" product. Nothing in
            // this class reacts to the result.
            GoogleIAB.Instance().Purchase("weapons", null);
        }
    }
    public virtual void Main()
    {
    }
    /// <summary>
    /// Every flag starts at 0 until the first poll loads the saved values.
    /// </summary>
    static Locker_item_b()
    {
        Locker_item_b.locker_item_b_01 = 0;
        Locker_item_b.locker_item_b_02 = 0;
        Locker_item_b.locker_item_b_03 = 0;
        Locker_item_b.locker_item_b_04 = 0;
        Locker_item_b.locker_item_b_05 = 0;
    }
}
