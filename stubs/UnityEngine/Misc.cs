// Stand-ins for the rest of UnityEngine that the scripts call: PlayerPrefs (kept in PlayerPrefs.txt in the working
// directory, one key=value a line), Debug, QualitySettings, AudioListener, Sprite, Canvas, Rigidbody, WheelCollider
// and Collision.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class PlayerPrefs {

		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file))
							if (line.Contains ('='))
								prefs[line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
				}
				return prefs;
			}
		}

		public static int GetInt (string key) {
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}

		public static string GetString (string key) {
			string value;
			return Prefs.TryGetValue (key, out value) ? value : "";
		}

		public static void SetInt (string key, int value) {
			Prefs[key] = value.ToString ();
			Save ();
		}

		public static void SetString (string key, string value) {
			Prefs[key] = value;
			Save ();
		}

		public static void DeleteAll () {
			Prefs.Clear ();
			Save ();
		}

		/// <summary>
		/// Each Set or DeleteAll rewrites the whole file at once, where Unity keeps changes until
		/// PlayerPrefs.Save or quit; ints and strings share one map here, so GetInt parses whatever
		/// SetString stored.
		/// </summary>
		static void Save () {
			File.WriteAllLines (file, Prefs.Select (pref => pref.Key + "=" + pref.Value));
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class QualitySettings {

		static int level;

		public static int GetQualityLevel () {
			return level;
		}

		public static void SetQualityLevel (int index, bool applyExpensiveChanges) {
			if (level != index)
				Engine.Print ("Quality level = " + index);
			level = index;
		}
	}

	public static class AudioListener {

		static float current = 1;

		public static float volume {
			get { return current; }
			set {
				if (current != value)
					Engine.Print ("AudioListener.volume = " + value);
				current = value;
			}
		}
	}

	public class Sprite : Object {
	}

	public class Canvas : Behaviour {
	}

	public enum RigidbodyInterpolation {
		None,
		Interpolate
	}

	public class Rigidbody : Component {
		public RigidbodyInterpolation interpolation;
		public Vector3 centerOfMass;
	}

	// rpm is set by the caller here, where Unity's physics would turn the wheel.
	public class WheelCollider : Component {
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public float rpm;
	}

	public class Collision {

		public GameObject gameObject { get; private set; }

		public Collision (GameObject gameObject) {
			this.gameObject = gameObject;
		}
	}
}
