// Stand-in for the Unity engine, not Unity's code: the player's frame loop, scene loading, the
// screen, the camera and taps. Engine itself is no Unity class: it is what the example drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour script;
			public string methodName;
			public float due, repeatRate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		static List<(MonoBehaviour script, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static string levelToLoad;
		static int frameCount;

		/// <summary>
		/// The live objects, in the order they were made.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void AddScene (string name, Action build)
		{
			scenes [name] = build;
		}

		/// <summary>
		/// One frame of 1/60 s: a level asked for is loaded, then Start, FixedUpdate and Update, the
		/// invokes that are due, and the coroutines waiting for the end of the frame.
		/// </summary>
		public static void Frame ()
		{
			Time.time = frameCount++ * Time.deltaTime;
			if (levelToLoad != null) {
				foreach (GameObject gameObject in objects.ToArray ())
					Object.Destroy (gameObject);
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
				scenes [Application.loadedLevelName] ();
			}
			foreach (MonoBehaviour script in Scripts ().Where (script => !script.destroyed && !script.started)) {
				script.started = true;
				Send (script, "Start");
			}
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour script in Scripts ().Where (script => !script.destroyed && script.started))
					Send (script, message);
			invokes.RemoveAll (invoke => invoke.script.destroyed);
			foreach (Invocation invoke in invokes.Where (invoke => invoke.due <= Time.time).ToArray ()) {
				if (invoke.repeatRate > 0)
					invoke.due += invoke.repeatRate;
				else
					invokes.Remove (invoke);
				if (!invoke.script.destroyed)
					Send (invoke.script, invoke.methodName);
			}
			var waiting = routines;
			routines = new List<(MonoBehaviour, IEnumerator)> ();
			foreach (var (script, routine) in waiting.Where (waiting => !waiting.script.destroyed))
				Resume (script, routine);
		}

		/// <summary>
		/// A tap at a screen point: the scripts on the object whose collider is there get OnMouseDown.
		/// </summary>
		public static void Tap (Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Collider2D collider = Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint (screenPoint));
			if (collider != null)
				collider.gameObject.SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		}

		static MonoBehaviour[] Scripts ()
		{
			return objects.SelectMany (gameObject => gameObject.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		/// <summary>
		/// Calls a method without parameters by its name, private ones included; false where the
		/// script has none.
		/// </summary>
		internal static bool Send (MonoBehaviour script, string methodName)
		{
			MethodInfo method = Method (script, methodName);
			if (method != null)
				Call (script, method);
			return method != null;
		}

		internal static MethodInfo Method (MonoBehaviour script, string methodName)
		{
			return script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}

		/// <summary>
		/// An exception in a script is written to standard error, as Unity's console shows it.
		/// </summary>
		internal static object Call (MonoBehaviour script, MethodInfo method)
		{
			try {
				return method.Invoke (script, null);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
				return null;
			}
		}

		internal static void Resume (MonoBehaviour script, IEnumerator routine)
		{
			try {
				if (routine.MoveNext ())
					routines.Add ((script, routine));
			} catch (Exception e) {
				Console.Error.WriteLine (e);
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The level is loaded at the start of the next frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Engine.levelToLoad = name;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime => 1f / 60;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1024;

		public static int height { get; private set; } = 768;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Physics2D
	{
		/// <summary>
		/// The collider of the object whose renderer's bounds hold the point.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point)
		{
			foreach (GameObject gameObject in Engine.objects) {
				Collider2D collider = gameObject.GetComponent<Collider2D> ();
				Renderer renderer = gameObject.GetComponent<Renderer> ();
				if (collider != null && renderer != null) {
					Bounds bounds = renderer.bounds;
					if (Math.Abs (point.x - bounds.center.x) <= bounds.size.x / 2 && Math.Abs (point.y - bounds.center.y) <= bounds.size.y / 2)
						return collider;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// An orthographic camera looking along z from its position.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();

		Vector3 WorldSize => new Vector3 (orthographicSize * 2 * Screen.width / Screen.height, orthographicSize * 2, 1);

		public Vector3 ViewportToWorldPoint (Vector3 position)
		{
			Vector3 size = WorldSize;
			return transform.position + new Vector3 ((position.x - 0.5f) * size.x, (position.y - 0.5f) * size.y, position.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return ViewportToWorldPoint (new Vector3 (position.x / Screen.width, position.y / Screen.height, position.z));
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 size = WorldSize, local = position - transform.position;
			return new Vector3 ((local.x / size.x + 0.5f) * Screen.width, (local.y / size.y + 0.5f) * Screen.height, local.z);
		}
	}
}
