// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): Unity can't run here. Only the members the
// game's scripts call, doing the engine's part plainly; the host (the example, a test) moves the clock with Time.Advance.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj) {
			GameObject gameObject = obj as GameObject;
			if (gameObject != null && !gameObject.destroyed) {
				foreach (MonoBehaviour component in gameObject.components) component.Call("OnDisable");
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target) { }
	}

	public class GameObject : Object {
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject (string name) { this.name = name; }

		// Runs the component's Awake, OnEnable and Start, unless its GameObject is destroyed on the way.
		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			foreach (string message in new[] { "Awake", "OnEnable", "Start" }) {
				if (!destroyed) component.Call(message);
			}
			return component;
		}
	}

	public class MonoBehaviour : Object {
		class Invoked { public float due; public MonoBehaviour target; public string method; }
		static readonly List<Invoked> invoked = new List<Invoked>();

		public GameObject gameObject { get; internal set; }

		internal void Call (string method) {
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) info.Invoke(this, null);
		}

		public void Invoke (string methodName, float time) {
			invoked.Add(new Invoked { due = Time.time + time, target = this, method = methodName });
		}

		// Runs each Invoke due by the end time, earliest first, on components whose GameObject still stands.
		internal static void RunDue (float end) {
			while (true) {
				Invoked next = null;
				foreach (Invoked call in invoked) if (call.due <= end && (next == null || call.due < next.due)) next = call;
				if (next == null) return;
				invoked.Remove(next);
				Time.time = next.due;
				if (!next.target.gameObject.destroyed) next.target.Call(next.method);
			}
		}

		public static void print (object message) { Debug.Log(message); }
	}

	public static class Time {
		public static float time;

		// The host's clock: moves it on by the given seconds, running each Invoke that falls due.
		public static void Advance (float seconds) {
			float end = time + seconds;
			MonoBehaviour.RunDue(end);
			time = end;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static string loadedLevelName;
		public static int loadedLevel;

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Debug.Log("LoadLevel: " + index);
		}
	}

	// Kept in memory for as long as the program runs.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
