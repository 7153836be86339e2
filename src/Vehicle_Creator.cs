/*
 * Keeps a spawner ahead of the object named "Player" along z, and drops a random prefab at its own
 * x and z each time the player passes a moving threshold. Start finds the player after a short
 * delay, and Update does nothing until then.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Vehicle_Creator : MonoBehaviour
{
    public GameObject player;
    public GameObject[] @object;
    public int object_qty = 1;
    public bool created;
    public float distance_actual;
    public float distance_to_create = 300;
    public float speed;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.02f);
        player = GameObject.Find("Player");
    }

    public virtual void Update()
    {
        if (player == null) return;
        // The spawner moves at 90 units/s while it is behind the point 160 units ahead of the
        // player, and stops once past it. At exactly that point, speed keeps its last value.
        // Example: player at z=100 and spawner at 250 gives 250 < 260, so speed becomes 90.
        if (!(transform.position.z >= player.transform.position.z + 160)) speed = 90;
        if (!(transform.position.z <= player.transform.position.z + 160)) speed = 0;

        transform.Translate(0, 0, speed * Time.deltaTime);
        distance_actual = player.transform.position.z;

        // With the initial 300, spawning starts once the player passes z=300. The next threshold
        // is then 40 to 60 units ahead of the player, so a player at 305 moves it to between 345
        // and 365.
        if (!(distance_actual <= distance_to_create))
        {
            distance_to_create = distance_actual + Random.Range(40f, 60f);
            Create();
        }
    }

    public virtual void Create()
    {
        // The integer overload of Random.Range excludes its upper bound, so indices run from 0 to
        // object_qty - 1, and object_qty must not exceed the array length.
        var _object = Instantiate(@object[Random.Range(0, this.object_qty)]);
        Vector3 position;

        // The spawned object keeps its own y position, while x, z and rotation are copied from the
        // spawner.
        position = _object.transform.position;
        position.x = transform.position.x;
        _object.transform.position = position;
        position = _object.transform.position;
        position.z = transform.position.z;
        _object.transform.position = position;
        _object.transform.rotation = transform.rotation;
    }

    public virtual void Main()
    {
    }
}
