// Stand-in for the Unity engine (UnityEngine): not Unity, only the members that the scripts call,
// plus the Engine host class that plays the engine's part (scenes, frames, keys) for the example
// and the tests.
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
		internal bool destroyed;

		// False for null or destroyed objects, as in Unity.
		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		// Clones a GameObject with copies of its components, at the root of the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.activeSelf = source.activeSelf;
			clone.transform.position = position;
			foreach (Component component in source.components)
			{
				Component copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}

		public static void Destroy (Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject == null)
			{
				return;
			}
			foreach (GameObject child in Engine.Objects.Where(o => o.IsChildOf(gameObject)).ToList())
			{
				child.destroyed = true;
				child.components.ForEach(c => c.destroyed = true);
				Engine.Objects.Remove(child);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy ()
		{
			Component copy = (Component)MemberwiseClone();
			MonoBehaviour behaviour = copy as MonoBehaviour;
			if (behaviour != null)
			{
				behaviour.started = false;
			}
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			Engine.Objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get; internal set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool IsChildOf (GameObject ancestor)
		{
			return this == ancestor || (transform.parent != null && transform.parent.gameObject.IsChildOf(ancestor));
		}

		// OnEnable runs on the object's behaviours each time it becomes active.
		public void SetActive (bool value)
		{
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (!wasActive && activeInHierarchy)
			{
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
				{
					Engine.Call(behaviour, "OnEnable");
				}
			}
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent (string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		// Only objects active in the hierarchy are found, as in Unity.
		public static GameObject Find (string name)
		{
			return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Run(new Engine.Routine { owner = this, steps = routine });
		}

		public void Invoke (string methodName, float time)
		{
			StartCoroutine(Invoking(methodName, time, 0));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			StartCoroutine(Invoking(methodName, time, repeatRate));
		}

		// An invoke runs as a coroutine: it waits in scaled time, calls, and repeats while repeatRate is set.
		IEnumerator Invoking (string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
			while (repeatRate > 0)
			{
				yield return new WaitForSeconds(repeatRate);
				Engine.Call(this, methodName);
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Waits in unscaled time, so it runs on while timeScale is 0.
	public class WaitForSecondsRealtime
	{
		internal float seconds;

		public WaitForSecondsRealtime (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Quaternion
	{
		public static Quaternion identity = new Quaternion();
	}

	public static class Time
	{
		public static float deltaTime;
		// Kept across scene loads, as in Unity.
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Floor (float f)
		{
			return (float)Math.Floor(f);
		}

		public static int Min (int a, int b)
		{
			return Math.Min(a, b);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// The upper bound is excluded.
		public static int Range (int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		// A missing key, or one saved as the other kind, reads 0 or "".
		public static int GetInt (string key)
		{
			object value;
			return Engine.Prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			Engine.Prefs[key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return Engine.Prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			Engine.Prefs[key] = value;
		}

		public static void DeleteAll ()
		{
			Engine.Prefs.Clear();
		}
	}

	public enum KeyCode { Escape, Home }

	public static class Input
	{
		public static bool GetKey (KeyCode key)
		{
			return Engine.Keys.Contains(key);
		}
	}

	public static class Application
	{
		// The load takes effect at the end of the frame.
		public static void LoadLevel (string name)
		{
			Engine.PendingScene = name;
		}

		public static void LoadLevel (int index)
		{
			Engine.PendingScene = Engine.SceneNames[index];
		}

		public static bool isLoadingLevel { get { return Engine.PendingScene != null; } }

		public static int loadedLevel { get { return Engine.SceneNames.IndexOf(Engine.Scene); } }

		public static void OpenURL (string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine("Application.Quit");
			Engine.Quitting = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play ()
		{
			Console.WriteLine("Sound " + gameObject.name + " Play " + clip.name);
		}

		public void Stop ()
		{
			Console.WriteLine("Sound " + gameObject.name + " Stop " + clip.name);
		}

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine("Sound " + gameObject.name + " PlayOneShot " + clip.name);
		}
	}

	/// <summary>
	/// Not Unity's: the host that plays the engine's part. Scenes are built by the builders
	/// registered in build order; each Frame runs Start, Update and coroutines (invokes too), then a
	/// requested scene load or quit.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal float wait;
			internal int frame;
		}

		public static readonly List<string> SceneNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly SortedDictionary<string, object> Prefs = new SortedDictionary<string, object>();
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		internal static readonly List<Routine> Routines = new List<Routine>();
		public static string Scene;
		public static string PendingScene;
		public static bool Quitting;
		public static int FrameCount;

		public static void Register (string name, Action builder)
		{
			if (!SceneNames.Contains(name))
			{
				SceneNames.Add(name);
			}
			builders[name] = builder;
		}

		// The scene's objects and coroutines (invokes among them) go; a name with no builder gives an empty scene.
		public static void Load (string name)
		{
			Objects.ToList().ForEach(Object.Destroy);
			Routines.Clear();
			PendingScene = null;
			Scene = name;
			Action builder;
			if (builders.TryGetValue(name, out builder))
			{
				builder();
			}
		}

		static IEnumerable<MonoBehaviour> Running ()
		{
			return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
		}

		public static void Frame (float step)
		{
			FrameCount++;
			Time.deltaTime = step * Time.timeScale;
			foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Running().Where(b => b.started))
			{
				if (!behaviour.destroyed)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in Routines.ToList())
			{
				if (routine.frame == FrameCount || routine.owner.destroyed || !Routines.Contains(routine))
				{
					continue;
				}
				routine.wait -= routine.steps.Current is WaitForSecondsRealtime ? step : Time.deltaTime;
				if (routine.wait <= 0)
				{
					Routines.Remove(routine);
					Run(routine);
				}
			}
			if (PendingScene != null)
			{
				Load(PendingScene);
			}
			if (Quitting)
			{
				foreach (MonoBehaviour behaviour in Running())
				{
					Call(behaviour, "OnApplicationQuit");
				}
			}
		}

		// Runs a coroutine up to its next yield: null waits one frame, WaitForSeconds scaled time,
		// WaitForSecondsRealtime unscaled time.
		internal static void Run (Routine routine)
		{
			routine.frame = FrameCount;
			if (routine.steps.MoveNext())
			{
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				WaitForSecondsRealtime realtime = routine.steps.Current as WaitForSecondsRealtime;
				routine.wait = wait != null ? wait.seconds : realtime != null ? realtime.seconds : 0;
				Routines.Add(routine);
			}
		}

		// Calls a method by name, private ones too, as Unity calls its messages.
		internal static void Call (MonoBehaviour behaviour, string method)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (info != null)
			{
				info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
}
