// Stand-in for UnityEngine.UI: buttons, images and texts; each change that a script makes is printed with the
// object's name.
namespace UnityEngine.UI {

	public class Selectable : Behaviour {

		bool isInteractable = true;

		public bool interactable {
			get { return isInteractable; }
			set {
				isInteractable = value;
				Engine.Print (gameObject.name + ": interactable = " + value);
			}
		}

		// The Image on the button's object.
		public Image image { get { return GetComponent<Image> () ?? gameObject.AddComponent<Image> (); } }
	}

	public class Button : Selectable {
	}

	public class Graphic : Behaviour {

		Color current = new Color (1, 1, 1, 1);

		public Color color {
			get { return current; }
			set {
				current = value;
				Engine.Print (gameObject.name + ": color = " + value);
			}
		}
	}

	public class Image : Graphic {

		Sprite sprite;

		public Sprite overrideSprite {
			get { return sprite; }
			set {
				sprite = value;
				Engine.Print (gameObject.name + ": overrideSprite = " + (value == null ? "none" : value.name));
			}
		}
	}

	public class Text : Graphic {

		string current = "";

		public string text {
			get { return current; }
			set {
				current = value;
				Engine.Print (gameObject.name + ": text = \"" + value + "\"");
			}
		}
	}
}
