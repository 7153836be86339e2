/*
 * Static helpers that the play tests import to make named and tagged objects, fake trigger
 * messages, and step or count objects in Engine.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Shared pieces of the play tests.
static class Play
{
	public static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

	/// <summary>
	/// The extra components are added before T, so they already exist when T's Awake runs.
	/// </summary>
	public static T Add<T>(string name, GameObject parent = null, params System.Type[] more) where T : Component
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		foreach (System.Type t in more) g.AddComponent(t);
		return g.AddComponent<T>();
	}

	public static GameObject Car(float speed)
	{
		// Makes a Player-tagged body whose velocity along z equals speed.
		GameObject g = new GameObject("Player", typeof(Rigidbody), typeof(Collider));
		g.tag = "Player";
		g.GetComponent<Rigidbody>().velocity = V(0, 0, speed);
		return g;
	}

	// A trigger message from a new collider of that tag.
	public static void Hit(Object target, string tag, string message = "OnTriggerEnter")
	{
		// The sender is a new object whose name and tag are both the given tag; target may be a
		// GameObject or any component on one.
		GameObject g = new GameObject(tag, typeof(Collider));
		g.tag = tag;
		(target as GameObject ?? ((Component)target).gameObject).SendMessage(message, g.GetComponent<Collider>());
	}

	public static void Step() { Engine.Step(0.02f); }
	public static void Run(float s) { Engine.Run(s); }
	public static int Count(string name) { return Engine.objects.Count(g => g.name == name); }
	/// <summary>
	/// Unity names Instantiate copies with a "(Clone)" suffix, so this counts the copies of a
	/// prefab.
	/// </summary>
	public static int Made(string name) { return Count(name + "(Clone)"); }
	public static Transform Of(string name) { return GameObject.Find(name).transform; }
	public static string Shown(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
}
