// Stand-in for the Unity engine, not Unity's code: sprites, renderers, colliders, the animator,
// sound, resources, PlayerPrefs and Debug. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Bounds bounds { get; }

		/// <summary>
		/// A blank sprite of the given size in world units (not Unity's: the example needs it).
		/// </summary>
		public Sprite (float width, float height)
		{
			bounds = new Bounds (new Vector3 (), new Vector3 (width, height, 0));
		}
	}

	public abstract class Renderer : Component
	{
		public abstract Bounds bounds { get; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;

		/// <summary>
		/// The sprite's size times the scale, about the position.
		/// </summary>
		public override Bounds bounds => new Bounds (transform.position, new Vector3 (sprite.bounds.size.x * transform.localScale.x, sprite.bounds.size.y * transform.localScale.y, 0));
	}

	public class Collider2D : Component
	{
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> flags = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			flags [name] = value;
		}

		public bool GetBool (string name)
		{
			return flags.TryGetValue (name, out bool value) && value;
		}
	}

	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioSource : Component
	{
		bool playing;
		float startTime;

		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		/// <summary>
		/// A clip that does not loop stops when its length has passed.
		/// </summary>
		public bool isPlaying => playing && (loop || Time.time - startTime < clip.length);

		public void Play ()
		{
			playing = clip != null;
			startTime = Time.time;
		}

		public void Stop ()
		{
			playing = false;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// An AudioClip from a WAV file under the Resources folder beside the program, or null.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".wav");
			if (systemTypeInstance != typeof(AudioClip) || !File.Exists (file))
				return null;
			byte[] wav = File.ReadAllBytes (file);
			// The plain 44-byte PCM header: bytes per second at 28, the data's size at 40.
			return new AudioClip { name = Path.GetFileName (path), length = (float)BitConverter.ToInt32 (wav, 40) / BitConverter.ToInt32 (wav, 28) };
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static int GetInt (string key)
		{
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void Save ()
		{
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}
}
