// Stand-in for the game engine (UnityEngine, UnityEngine.UI): the components and assets that src/ uses.
// They hold what they are given; audio keeps its state for the host to read.
namespace UnityEngine
{
	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}
	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}
	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;
		public AudioClip last_played;
		public int one_shots;
		public void Play() { isPlaying = true; last_played = clip; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip one_shot) { last_played = one_shot; one_shots++; }
	}

	public class Renderer : Component
	{
		Material own_material;
		public bool enabled = true;
		public Material material { get { return own_material ?? (own_material = new Material()); } }
	}

	public class TextMesh : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.EventSystems { }
