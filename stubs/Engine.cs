// Stand-in of the Unity engine, not the engine: only the members that the scripts in src/ call, written from those
// callers so that they build and run here. Engine is the engine's own part, for a host to call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public readonly GameObject parent;
		public readonly List<GameObject> children = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name, GameObject parent = null) {
			this.name = name;
			this.parent = parent;
			if (parent != null) parent.children.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		// The object's own components first, then its children's, depth first.
		public T[] GetComponentsInChildren<T>() {
			return components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		/// <summary>
		/// A method no component defines is skipped silently here; Unity by default logs an error
		/// when the message has no receiver.
		/// </summary>
		public void SendMessageUpwards(string methodName) {
			for (GameObject g = gameObject; g != null; g = g.parent)
				foreach (Component c in g.components.ToArray()) Engine.Call(c, methodName);
		}
	}

	public class Transform : Component {}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {}

	public static class Engine {
		internal static readonly List<Component> components = new List<Component>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static string click;

		// Drops the scene and starts the clock again, for a new scene in the same process.
		public static void Reset() {
			components.Clear();
			started.Clear();
			clock.Restart();
			Time.time = 0;
		}

		// The key goes down, and the button is clicked, in the next frame.
		public static void KeyDown(KeyCode key) { keys.Add(key); }

		public static void Click(string label) { click = label; }

		public static void Frame() {
			float now = (float)clock.Elapsed.TotalSeconds, length = now - Time.time;
			Time.time = now;
			Input.down = keys;
			keys = new HashSet<KeyCode>();
			GUI.clicked = click;
			click = null;
			GUI.drawn.Clear();
			Component[] all = components.ToArray();
			// Start runs here for every MonoBehaviour, enabled or not; Unity calls Start only once
			// a script is enabled.
			foreach (MonoBehaviour b in all.OfType<MonoBehaviour>()) if (started.Add(b)) Call(b, "Start");
			foreach (MonoBehaviour b in all.OfType<MonoBehaviour>()) if (b.enabled) Call(b, "Update");
			foreach (Animation a in all.OfType<Animation>()) a.Advance(length);
			// OnGUI runs once a frame here; Unity may call it several times a frame, once for each
			// GUI event.
			foreach (MonoBehaviour b in all.OfType<MonoBehaviour>()) if (b.enabled) Call(b, "OnGUI");
		}

		public static void TriggerEnter(GameObject zone, Collider other) { Deliver(zone, "OnTriggerEnter", other); }

		public static void TriggerExit(GameObject zone, Collider other) { Deliver(zone, "OnTriggerExit", other); }

		static void Deliver(GameObject zone, string methodName, Collider other) {
			foreach (Component c in zone.components.ToArray()) Call(c, methodName, other);
		}

		// Calls the method, private or public, where the component defines it; one that takes no parameter gets none.
		internal static void Call(Component c, string methodName, params object[] args) {
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public enum KeyCode { Return, LeftControl, RightControl }

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	public static class Time {
		public static float time { get; internal set; }
	}

	public static class Screen {
		public const int width = 1024, height = 768;
	}

	public static class Application {
		/// <summary>
		/// The program's own directory here; Unity gives the Assets folder in the editor.
		/// </summary>
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
