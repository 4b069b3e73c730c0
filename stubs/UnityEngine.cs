// Stand-in for the Unity engine: the members the game's scripts call, and a frame step for the example.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal static readonly HashSet<Object> kept = new();

		public static void DontDestroyOnLoad(Object target) => kept.Add(target);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> all = new();
		internal readonly List<Component> components = new();
		public readonly Transform transform = new();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			all.Add(this);
		}

		/// <summary>
		/// Here this only changes the flag, while Unity would also call OnEnable or OnDisable on
		/// the object's scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		/// <summary>
		/// A method that no script defines is skipped silently here, while Unity by default logs an
		/// error when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName) =>
			components.OfType<MonoBehaviour>().ToList().ForEach(script => script.Call(methodName));

		public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal object Call(string methodName, params object[] args) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

		public void StartCoroutine(string methodName, object value = null) =>
			Application.Resume(gameObject, (IEnumerator)Call(methodName, value == null ? [] : [value]));
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> values = new();

		public void SetBool(string name, bool value) => values[name] = value;

		public bool GetBool(string name) => values.GetValueOrDefault(name);
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Prints the clip name instead of playing sound.
		/// </summary>
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("♪ " + clip.name);
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
	}

	public static class Application
	{
		public static string[] levels;
		public static Action<string> buildLevel;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName => levels[loadedLevel];
		static int pendingLevel = -1;
		static float time;
		static readonly List<(GameObject owner, IEnumerator routine, float resumeAt)> coroutines = new();

		public static void LoadLevel(int index) => pendingLevel = index;

		public static void Frame(float seconds)
		{
			time += seconds;
			if (pendingLevel >= 0)
			{
				loadedLevel = pendingLevel;
				pendingLevel = -1;
				GameObject.all.RemoveAll(g => !Object.kept.Contains(g));
				coroutines.RemoveAll(c => !GameObject.all.Contains(c.owner));
				buildLevel(loadedLevelName);
			}
			foreach (var script in GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
				if (script.gameObject.activeSelf)
				{
					if (!script.started)
						script.Call("Start");
					script.started = true;
					script.Call("Update");
				}
			foreach (var coroutine in coroutines.ToArray())
				if (coroutine.resumeAt <= time)
				{
					coroutines.Remove(coroutine);
					Resume(coroutine.owner, coroutine.routine);
				}
		}

		internal static void Resume(GameObject owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f)));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
