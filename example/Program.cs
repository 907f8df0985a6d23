// The example host: does the engine's part for the game's scripts on the stand-ins. It loads the Loading scene and
// runs frames until MainMenu stands, then reads one event a line from standard input:
//   Script.Method [argument]   calls that method of the live script of that type, as a tap does
//   frames N                   runs N frames
// After each line it prints each transform and each public number or bool field of a script that changed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program {

	static Dictionary<(object, string), string> last = new Dictionary<(object, string), string> ();

	public static void Main () {
		Engine.sceneBuilder = scene => {
			Scenes.Build (scene);
			Snapshot ();
		};
		Application.LoadLevel ("Loading");
		while (Application.loadedLevelName != "MainMenu")
			Engine.Frame ();
		Engine.Frame ();
		Report ();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null) {
			Run (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			Report ();
		}
	}

	static void Run (string[] words) {
		if (words.Length == 0)
			return;
		int frames;
		if (words[0] == "frames" && words.Length == 2 && int.TryParse (words[1], out frames)) {
			for (int i = 0; i < frames; i++)
				Engine.Frame ();
			return;
		}
		string[] call = words[0].Split ('.');
		MonoBehaviour script = Engine.objects.SelectMany (go => go.GetComponents<MonoBehaviour> ()).FirstOrDefault (s => s.GetType ().Name == call[0]);
		MethodInfo method = script == null || call.Length != 2 ? null : script.GetType ().GetMethod (call[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method == null) {
			Console.WriteLine ("Unknown command, script or method: " + string.Join (" ", words));
			return;
		}
		string argument = words.Length > 1 ? words[1] : "";
		int loads = Engine.levelLoads;
		try {
			method.Invoke (script, method.GetParameters ().Select (p => Argument (p.ParameterType, argument)).ToArray ());
		} catch (FormatException) {
			Console.WriteLine (words[0] + " takes a number");
		}
		// A scene that the call loaded is built; its first frame runs before the next line.
		if (Engine.levelLoads != loads)
			Engine.Frame ();
	}

	static object Argument (Type type, string word) {
		if (type == typeof (int))
			return int.Parse (word);
		if (type == typeof (PointerEventData))
			return new PointerEventData ();
		if (type == typeof (Collision))
			return new Collision (new GameObject (word) { tag = word });
		return word;
	}

	static IEnumerable<(object owner, string label, string value)> Values () {
		foreach (GameObject go in Engine.objects) {
			yield return (go.transform, go.name + ".position", go.transform.position.ToString ());
			yield return (go.transform, go.name + ".rotation", go.transform.rotation.ToString ());
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour> ())
				foreach (FieldInfo field in script.GetType ().GetFields ())
					if (field.FieldType.IsPrimitive)
						yield return (script, go.name + "." + field.Name, field.GetValue (script).ToString ());
		}
	}

	static void Snapshot () {
		last = Values ().ToDictionary (v => (v.owner, v.label), v => v.value);
	}

	static void Report () {
		foreach (var v in Values ())
			if (last.TryGetValue ((v.owner, v.label), out string old) && old != v.value)
				Console.WriteLine (v.label + " = " + v.value);
		Snapshot ();
	}
}
