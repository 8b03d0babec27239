// A stand-in for the Unity engine, not the engine: only what the game's scripts, the example and
// the tests call. Engine plays the engine's own part: frames, messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			all.Add(this);
			AddComponent<Transform>();
		}

		/// <summary>
		/// This stub only sets the flag, whereas Unity also runs OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () where T : Component => (T)components.Find(c => c is T);
		public static GameObject FindWithTag (string tag) => all.Find(g => g.activeSelf && g.tag == tag);

		/// <summary>
		/// No Awake or OnEnable runs here, unlike Unity, which calls them as soon as the component
		/// is added; the first call a script gets is Start from Engine.Frame.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage (string methodName, object value) {
			foreach (var component in components.ToArray())
				(component as MonoBehaviour)?.Call(methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
		public Transform transform => GetComponent<Transform>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (string methodName) => Engine.Step((IEnumerator)Call(methodName));

		// Finds the method as Unity does, private ones of base classes included.
		internal object Call (string methodName, params object[] args) {
			for (var type = GetType(); type != null; type = type.BaseType) {
				var method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					return method.Invoke(this, args);
			}
			return null;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public class Transform : Component
	{
		public Vector3 position;

		/// <summary>
		/// This stub adds straight to position, which matches Unity's default Space.Self only for
		/// an unrotated object.
		/// </summary>
		public void Translate (float x, float y, float z) {
			position.x += x;
			position.y += y;
			position.z += z;
		}
	}

	public class Collider : Component { }
	public class Camera : Behaviour { }
	public class Texture { }
	public struct RaycastHit { }

	public class Collision
	{
		public Collider collider;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public List<string> played = new List<string>();

		public void Play () => played.Add(clip.name);
		public void PlayOneShot (AudioClip clip) => played.Add(clip.name);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine(message);
	}

	public static class Engine
	{
		// Each running coroutine with the scaled time it still waits.
		static Dictionary<IEnumerator, float> waiting = new Dictionary<IEnumerator, float>();

		public static void Reset () {
			GameObject.all.Clear();
			waiting.Clear();
			Time.timeScale = 1;
		}

		internal static void Step (IEnumerator routine) {
			waiting.Remove(routine);
			if (routine.MoveNext())
				waiting[routine] = (routine.Current as WaitForSeconds)?.seconds ?? 0;
		}

		// One frame of 0.02 s: Start once, then Update, on each enabled script of each active
		// object; then the coroutines whose wait has run out go on.
		public static void Frame () {
			Time.deltaTime = 0.02f * Time.timeScale;
			foreach (var gameObject in GameObject.all.ToArray())
				foreach (var component in gameObject.components.ToArray())
					if (gameObject.activeSelf && component is MonoBehaviour script && script.enabled) {
						if (!script.started)
							script.Call("Start");
						script.started = true;
						script.Call("Update");
					}
			foreach (var routine in new List<IEnumerator>(waiting.Keys))
				if ((waiting[routine] -= Time.deltaTime) <= 0)
					Step(routine);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text { }
}
