// The example host's scenes: each script of a scene on its own GameObject, and every public field of a script that
// refers to an object, a component or a sprite given a new object named after the field (two for an array).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Level1 to Level6 all build from this one list, so each level scene holds the same scripts, each
/// on its own GameObject.
/// </summary>
public static class Scenes {

	static readonly Type[] level = { typeof (AdManager), typeof (PauseManager), typeof (LeaderboardManager), typeof (RCCTruckTrailer), typeof (RCCUIController), typeof (PacketCollision), typeof (RCCDashboardInputs), typeof (Navigator) };

	/// <summary>
	/// A scene name missing from this map makes Build return at once, so Engine still sets the
	/// level name but the scene holds only the objects that were kept.
	/// </summary>
	static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]> {
		{ "Loading", new[] { typeof (LoadNextScene), typeof (Analytics) } },
		{ "MainMenu", new[] { typeof (MainMenuManager), typeof (LeaderboardManagerMain), typeof (Cookies), typeof (RateDialog), typeof (MovingCamera), typeof (Navigator) } },
		{ "Settings", new[] { typeof (Optimizer), typeof (LeaderboardManagerSettings), typeof (Navigator) } },
		{ "VehicleSelect", new[] { typeof (CarUnlocker), typeof (Rotator), typeof (Navigator) } },
		{ "LevelSelectMedium1", new[] { typeof (LevelUnlockerMedium1), typeof (Navigator) } },
		{ "LevelSelectMedium2", new[] { typeof (LevelUnlockerMedium2), typeof (Navigator) } },
		{ "LevelSelectCargo1", new[] { typeof (LevelUnlockerCargo1), typeof (Navigator) } },
		{ "LevelSelectCargo2", new[] { typeof (LevelUnlockerCargo2), typeof (Navigator) } },
		{ "LevelSelectCargo3", new[] { typeof (LevelUnlockerCargo3), typeof (Navigator) } },
		{ "LevelSelectGarbage1", new[] { typeof (LevelUnlockerGarbage1), typeof (Navigator) } },
		{ "LevelSelectGarbage2", new[] { typeof (LevelUnlockerGarbage2), typeof (Navigator) } },
		{ "Level1", level }, { "Level2", level }, { "Level3", level }, { "Level4", level }, { "Level5", level }, { "Level6", level }
	};

	// Objects that a scene holds hidden until a script shows them.
	static readonly string[] hidden = { "rateDialog", "garbageUnlockedButton", "gold", "silver", "bronze", "key", "image", "finishcanvas" };

	/// <summary>
	/// Engine.Load calls this with building set, so AddComponent wakes no script and Print stays
	/// silent; Engine then wakes the new active scripts in the order they were added here, which is
	/// also the order in which Start and Update reach them.
	/// </summary>
	public static void Build (string scene) {
		if (!scenes.ContainsKey (scene))
			return;
		foreach (Type type in scenes[scene]) {
			GameObject go = new GameObject (type.Name);
			Component script = go.AddComponent (type);
			// Analytics and every object made for its fields are marked to survive later loads,
			// which Engine.Load otherwise clears.
			bool kept = type == typeof (Analytics);
			if (kept)
				UnityEngine.Object.DontDestroyOnLoad (go);
			if (type == typeof (RCCTruckTrailer))
				go.AddComponent<Rigidbody> ();
			// GetFields with no flags gives the public fields only, static ones included; a
			// private field is left as the script set it.
			foreach (FieldInfo field in type.GetFields ()) {
				Type element = field.FieldType.IsArray ? field.FieldType.GetElementType () : field.FieldType;
				// Numbers, strings and other field types keep their initial values.
				if (element != typeof (GameObject) && element != typeof (Sprite) && !typeof (Component).IsAssignableFrom (element))
					continue;
				if (!field.FieldType.IsArray) {
					field.SetValue (script, Make (element, field.Name, kept));
					continue;
				}
				// An array always gets two items named after the field plus the index, so a field
				// stars gets stars0 and stars1; these names never match the hidden list, so array
				// items start active.
				Array items = Array.CreateInstance (element, 2);
				for (int i = 0; i < items.Length; i++)
					items.SetValue (Make (element, field.Name + i, kept), i);
				field.SetValue (script, items);
			}
		}
	}

	/// <summary>
	/// Only the exact names in the hidden list are made inactive, and this happens before any
	/// component is added, so Engine's wake pass, which skips inactive objects, leaves them asleep
	/// until a script calls SetActive(true).
	/// </summary>
	static object Make (Type type, string name, bool kept) {
		if (type == typeof (Sprite))
			return new Sprite { name = name };
		GameObject go = new GameObject (name);
		if (kept)
			UnityEngine.Object.DontDestroyOnLoad (go);
		if (Array.IndexOf (hidden, name) >= 0)
			go.SetActive (false);
		// This PauseDetector is added to an inactive object, so it wakes only when finishcanvas is
		// shown.
		if (name == "finishcanvas")
			go.AddComponent<PauseDetector> ();
		if (type == typeof (GameObject))
			return go;
		if (type == typeof (Transform))
			return go.transform;
		Component component = go.AddComponent (type);
		// Level buttons stand locked until an unlocker opens them.
		if (name.StartsWith ("gumb"))
			((UnityEngine.UI.Button)component).interactable = false;
		return component;
	}
}
