// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
// Scripts get Unity's messages by name through Engine; a change of active state is printed with the object's name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		public string name;

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }
		internal bool kept;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		// Making an object active sends Awake (the first time) and OnEnable to its scripts.
		public void SetActive (bool value) {
			if (activeSelf == value)
				return;
			activeSelf = value;
			Engine.Print (name + (value ? " made active" : " made inactive"));
			if (value)
				foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ())
					script.Enable ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		// A script added to an active object wakes at once, unless a scene is being built: then Engine wakes it after.
		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null && activeSelf && !Engine.building)
				script.Enable ();
			return component;
		}

		public T GetComponent<T> () {
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {

		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Schedule (this, methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Schedule (this, methodName, time, repeatRate);
		}

		internal void Enable () {
			if (!awoken) {
				awoken = true;
				Engine.Send (this, "Awake");
			}
			Engine.Send (this, "OnEnable");
		}
	}

	// Every object is a root here, so its local position is its position.
	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Vector3 up { get { return rotation * new Vector3 (0, 1, 0); } }

		public Vector3 TransformPoint (Vector3 point) {
			return position + rotation * new Vector3 (point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}
}
