using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty engine with the statics of the scripts and services at their first values.
public abstract class Game_Test
{
	static Dictionary<FieldInfo, object> first_values = new Dictionary<FieldInfo, object>();

	static Game_Test()
	{
		foreach (Type t in typeof(Controller).Assembly.GetTypes())
		{
			if (t.Namespace != null || t.IsGenericTypeDefinition) continue;
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) first_values[f] = f.GetValue(null);
		}
	}

	protected Game_Test()
	{
		Engine.Reset();
		UnityEngine.Random.source = new System.Random(1);
		foreach (KeyValuePair<FieldInfo, object> first in first_values) first.Key.SetValue(null, first.Value);
	}

	// An object of the scene under construction (inside Engine.Build), or of a prefab.
	protected static GameObject Make(string name, GameObject parent, params Type[] types)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in types) g.AddComponent(t);
		return g;
	}

	protected static GameObject Audio()
	{
		GameObject g = Make("Audio_Controller", null, typeof(AudioSource), typeof(Audio_Controller));
		Audio_Controller a = g.GetComponent<Audio_Controller>();
		a.click = new AudioClip("click"); a.money = new AudioClip("money"); a.cant = new AudioClip("cant");
		return g;
	}
}
