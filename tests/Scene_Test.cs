using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Xunit.Assert;

// Game_Test with the objects that menus reach by name and the checks that screens share.
public abstract class Scene_Test : Game_Test
{
	protected AudioSource sound;

	// HeyZap, GPGS and Audio_Controller; inside Engine.Build.
	protected void Services()
	{
		Make("HeyZap", null, typeof(HeyZap));
		Make("GPGS", null, typeof(GPGS));
		sound = Audio().GetComponent<AudioSource>();
	}

	protected static T Add<T>(string name, params Type[] others) where T : Component
	{
		return Make(name, null, others.Concat(new[] { typeof(T) }).ToArray()).GetComponent<T>();
	}

	protected static void Step() { Engine.Step(0.02f); }
	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static int Saved(string key) { return PlayerPrefs.GetInt(key); }
	protected static int Count(string name) { return Engine.objects.Count(g => g && g.name == name); }

	// A screen's button swaps it for a copy of the prefab named made.
	protected static void Swap(GameObject screen, string button, string made)
	{
		int before = Count(made + "(Clone)");
		screen.SendMessage(button);
		Step();
		False(screen);
		Equal(before + 1, Count(made + "(Clone)"));
	}

	// A started screen holding locker_01..05.
	protected static GameObject Lockers(Type locker, params Type[] screen_types)
	{
		GameObject screen = Engine.Prefab("Lockers", screen_types);
		for (int n = 1; n <= 5; n++) Make("locker_0" + n, screen, locker);
		screen = UnityEngine.Object.Instantiate(screen);
		Step();
		return screen;
	}
}
