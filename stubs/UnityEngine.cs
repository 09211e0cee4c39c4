// Stand-in for the Unity engine: only what the banner and its example call; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		static List<GameObject> all = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string name;
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name, Transform parent = null)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			transform.parent = parent;
			parent?.children.Add (transform);
			all.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string path)
		{
			// Needs the full path from the root and ignores activeSelf, unlike Unity, which also
			// accepts a bare name and skips inactive objects.
			return all.LastOrDefault (gameObject => gameObject.transform.path == path);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		internal Transform parent;
		internal List<Transform> children = new List<Transform> ();
		public string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal string path { get { return parent == null ? name : parent.path + "/" + name; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public class MonoBehaviour : Component
	{
		List<(string name, IEnumerator body)> running = new List<(string, IEnumerator)> ();

		public void StartCoroutine (string methodName)
		{
			var routine = (methodName, (IEnumerator) Call (methodName));
			running.Add (routine);
			Step (routine);
		}

		public void StopCoroutine (string methodName)
		{
			running.RemoveAll (routine => routine.name == methodName);
		}

		/// <summary>
		/// Calls only this component's method and throws if it is absent, unlike Unity, which calls
		/// every script on the GameObject and logs an error when none has it.
		/// </summary>
		public void SendMessage (string methodName)
		{
			Call (methodName);
		}

		/// <summary>
		/// Unity has no such method; time in this stub advances only here.
		/// </summary>
		public void Tick (float seconds)
		{
			WaitForSeconds.now += seconds;
			Resume (wait => wait is WaitForSeconds time && time.until <= WaitForSeconds.now);
			Resume (wait => wait is WaitForEndOfFrame);
		}

		object Call (string methodName)
		{
			return GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}

		void Resume (Predicate<object> due)
		{
			foreach (var routine in running.ToArray ())
				if (running.Contains (routine) && due (routine.body.Current))
					Step (routine);
		}

		void Step ((string name, IEnumerator body) routine)
		{
			if (!routine.body.MoveNext ())
				running.Remove (routine);
		}
	}

	public class WaitForSeconds
	{
		internal static float now;
		internal float until;

		public WaitForSeconds (float seconds)
		{
			until = now + seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public class Texture
	{
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}
}

namespace UnityEngine.UI
{
	public class RawImage : Component
	{
		public Texture texture;
	}

	public class Text : Component
	{
		public string text;
	}
}
