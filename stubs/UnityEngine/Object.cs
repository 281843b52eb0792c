// Stand-in for the Unity engine, not Unity's code: objects, components and messages, just as far
// as the game's scripts and the example need them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// A component leaves its object; an object leaves the scene with its children.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			if (obj is Component component) {
				component.gameObject.components.Remove (component);
			} else if (obj is GameObject gameObject) {
				Engine.objects.Remove (gameObject);
				gameObject.transform.parent?.children.Remove (gameObject.transform);
				foreach (Component part in gameObject.components)
					part.destroyed = true;
				foreach (Transform child in gameObject.transform.children.ToArray ())
					Destroy (child.gameObject);
			}
		}

		/// <summary>
		/// A new object with the original's name, tag and position.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name) { tag = source.tag };
			copy.transform.position = source.transform.position;
			return copy;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();

		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = Array.IndexOf (components, typeof(RectTransform)) < 0 ? new Transform () : new RectTransform ();
			transform.gameObject = this;
			Engine.objects.Add (this);
			foreach (Type type in components.Where (type => type != typeof(RectTransform)))
				AddComponent (type);
		}

		public Component AddComponent (Type componentType)
		{
			Component component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.FirstOrDefault (o => o.tag == tag);
		}

		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Require (methodName, options, Deliver (methodName, false));
		}

		/// <summary>
		/// Calls the method on every script of this object and of its children.
		/// </summary>
		public void BroadcastMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Require (methodName, options, Deliver (methodName, true));
		}

		int Deliver (string methodName, bool children)
		{
			int receivers = components.OfType<MonoBehaviour> ().ToArray ().Count (script => Engine.Send (script, methodName));
			if (children)
				receivers += transform.children.ToArray ().Sum (child => child.gameObject.Deliver (methodName, true));
			return receivers;
		}

		static void Require (string methodName, SendMessageOptions options, int receivers)
		{
			if (receivers == 0 && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine ("SendMessage {0} has no receiver!", methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// position is in the world: a child's localPosition is taken from its parent's position.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 kept = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				parentTransform?.children.Add (this);
				position = kept;
			}
		}
	}

	public class RectTransform : Transform
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invocation { script = this, methodName = methodName, due = Time.time + time, repeatRate = repeatRate });
		}

		/// <summary>
		/// Runs the coroutine to its first yield; it resumes at the end of each frame after.
		/// </summary>
		public void StartCoroutine (string methodName)
		{
			Engine.Resume (this, (System.Collections.IEnumerator)Engine.Call (this, Engine.Method (this, methodName)));
		}
	}

	public sealed class WaitForEndOfFrame
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}
}
