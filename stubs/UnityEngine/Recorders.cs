// Stand-ins for what Unity draws, plays or simulates. Nothing is rendered, heard or moved by
// physics: each component keeps what the scripts set so the host and tests can read it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class HideInInspector : System.Attribute
	{
	}

	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Font : Object
	{
		public Font(string name)
		{
			this.name = name;
		}
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		public void SetTrigger(string name)
		{
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip shot)
		{
			oneShots.Add(shot);
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;

		/// <summary>
		/// The force is ignored here, while Unity's Rigidbody2D adds it to a non-kinematic body.
		/// </summary>
		public void AddForce(Vector2 force)
		{
		}
	}
}
