using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty engine with the scripts' statics at their first values.
public abstract class Game_Test
{
	protected Game_Test()
	{
		Engine.Reset();
		UnityEngine.Random.source = new System.Random(1);
		foreach (Type t in typeof(Controller).Assembly.GetTypes())
		{
			if (t.Namespace != null || t.IsGenericTypeDefinition) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
		}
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
