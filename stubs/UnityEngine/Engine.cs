// Stand-in for Unity's player loop, which the example host and the tests drive: it keeps the live objects, sends
// messages by name, steps frames of a fixed length, runs Invoke calls in scaled time and loads scenes through the
// host's scene builder. Time and Application stand in for Unity's classes of those names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		public const float frameTime = 0.02f;
		public static Action<string> sceneBuilder;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static int levelLoads;
		internal static bool building;
		static bool inFrame;
		static string pendingLevel;
		static float time;
		static readonly List<Invocation> invocations = new List<Invocation> ();

		class Invocation {
			public MonoBehaviour script;
			public string method;
			public float due;
			public float repeatRate;
		}

		// Sends a message to a script's method of that name, private ones included, if it has one.
		public static void Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (script, method.GetParameters ().Length == 0 ? null : args);
		}

		public static void Frame () {
			inFrame = true;
			foreach (MonoBehaviour script in ActiveScripts ())
				if (!script.started) {
					script.started = true;
					Send (script, "Start");
				}
			foreach (MonoBehaviour script in ActiveScripts ())
				if (script.started)
					Send (script, "Update");
			time += Time.deltaTime;
			foreach (Invocation call in invocations.ToArray ()) {
				if (call.due > time)
					continue;
				if (call.repeatRate > 0)
					call.due += call.repeatRate;
				else
					invocations.Remove (call);
				Send (call.script, call.method);
			}
			inFrame = false;
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load (level);
			}
		}

		internal static void Schedule (MonoBehaviour script, string method, float delay, float repeatRate) {
			invocations.Add (new Invocation { script = script, method = method, due = time + delay, repeatRate = repeatRate });
		}

		internal static void LoadLevel (string name) {
			if (inFrame)
				pendingLevel = name;
			else
				Load (name);
		}

		static void Load (string name) {
			objects.RemoveAll (go => !go.kept);
			invocations.RemoveAll (call => !objects.Contains (call.script.gameObject));
			Application.loadedLevelName = name;
			levelLoads++;
			Console.WriteLine ("Scene " + name);
			int first = objects.Count;
			building = true;
			if (sceneBuilder != null)
				sceneBuilder (name);
			building = false;
			foreach (GameObject go in objects.Skip (first).ToArray ())
				foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour> ())
					if (go.activeSelf && !script.awoken)
						script.Enable ();
			// The stand-in has no build settings, so the level index that OnLevelWasLoaded may take is 0.
			foreach (MonoBehaviour script in ActiveScripts ())
				Send (script, "OnLevelWasLoaded", 0);
		}

		// Read lazily, so an object made inactive during the pass is skipped.
		static IEnumerable<MonoBehaviour> ActiveScripts () {
			return objects.ToArray ().Where (go => go.activeSelf).SelectMany (go => go.GetComponents<MonoBehaviour> ());
		}

		// Prints a change that a script makes; the host's building of a scene is not printed.
		internal static void Print (string change) {
			if (!building)
				Console.WriteLine (change);
		}
	}

	public static class Time {

		static float scale = 1;

		public static float timeScale {
			get { return scale; }
			set {
				if (scale != value)
					Engine.Print ("Time.timeScale = " + value);
				scale = value;
			}
		}

		public static float deltaTime { get { return Engine.frameTime * scale; } }

		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public static class Application {

		public static string loadedLevelName { get; internal set; }
		// Set by Quit for the host to read; the process goes on.
		public static bool hasQuit;

		public static void LoadLevel (string name) {
			Engine.LoadLevel (name);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("Open URL " + url);
		}

		public static void Quit () {
			Console.WriteLine ("Application quit");
			hasQuit = true;
		}
	}
}
