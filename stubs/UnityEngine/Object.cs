// Stand-in for the game engine (UnityEngine): objects, components, messages and coroutines.
// No physics, no rendering: only what the scripts in src/ and the host (example/, tests/) call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string own_name;
		internal bool destroyed;

		internal virtual bool dead { get { return destroyed; } }
		public virtual string name { get { return own_name; } set { own_name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.dead; }
		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static T Instantiate<T>(T original) where T : Object { return Engine.Clone(original); }
		public static void Destroy(Object o) { if (o) Engine.to_destroy.Add(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			g.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active_self = true, kept, prefab;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
			foreach (Type t in types) AddComponent(t);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active_self; } }
		public bool activeInHierarchy { get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool in_scene { get { return !dead && !transform.root.gameObject.prefab; } }

		internal Component Attach(Component c)
		{
			c.owner = this;
			if (c is Transform && components.Count > 0) components[0] = c; else components.Add(c);
			return c;
		}

		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t);
			if (c is Transform) ((Transform)c).Take_Place_Of(transform);
			Attach(c);
			Engine.Wake(this);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T && !c.dead) return c as T;
			return null;
		}

		public void SetActive(bool value)
		{
			active_self = value;
			if (value) Engine.Wake(this);
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
		public void SendMessage(string method, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && Engine.Has(c, method))
				{
					received = true;
					object result = Engine.Call(c, method, value);
					if (result is IEnumerator) ((MonoBehaviour)c).StartCoroutine((IEnumerator)result);
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + method + " has no receiver on " + name);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.in_scene && g.activeInHierarchy && g.name == name) return g;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal override bool dead { get { return destroyed || owner == null || owner.destroyed; } }
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
		public void SendMessage(string method, SendMessageOptions options) { owner.SendMessage(method, null, options); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			Engine.coroutines.Add(c);
			c.Advance();
			return c;
		}
		public Coroutine StartCoroutine(string method) { return StartCoroutine((IEnumerator)Engine.Call(this, method, null)); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal int yield_frame;
		internal double resume_at;
		internal bool done;

		internal void Advance()
		{
			if (!routine.MoveNext()) { done = true; return; }
			yield_frame = Engine.frame;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resume_at = Engine.time + (wait == null ? 0 : wait.seconds);
		}
	}
}
