/*
 * Opens the second run of garbage level buttons from the saved finished garbage count, read once
 * in Awake. Each threshold passed gives a button the orange override sprite, makes it clickable
 * and fills the previous level's label with a stored number. The ifs run independently in rising
 * order.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlockerGarbage2 : MonoBehaviour {

	private int level;
	public Sprite orange;
	public Button gumb1;
	public Button gumb2;
	public Button gumb3;
	public Button gumb4;
	public Button gumb5;
	public Button gumb6;
	public Button gumb7;
	public Button gumb8;
	public Button gumb9;
	public Button gumb10;
	public Button gumb11;
	public Button gumb12;
	public Button gumb13;
	public Button gumb14;
	public Button gumb15;
	public Button gumb16;
	public Button gumb17;
	public Button gumb18;
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text text6;
	public Text text7;
	public Text text8;
	public Text text9;
	public Text text10;
	public Text text11;
	public Text text12;
	public Text text13;
	public Text text14;
	public Text text15;
	public Text text16;
	public Text text17;
	public Text text18;

	void Awake () {
		level = PlayerPrefs.GetInt ("finishedLevelGarbage");
		// Button k opens above 16 + k, and label k reads key 18 + k above 17 + k.
		if (level > 17) {
			gumb1.image.overrideSprite = orange;
			gumb1.interactable = true;
		}
		if (level > 18) {
			gumb2.image.overrideSprite = orange;
			gumb2.interactable = true;
			// Example: a saved value of 20 runs the blocks for 17, 18 and 19, opening buttons 1 to
			// 3 and filling labels 1 and 2 from keys 19 and 20.
			text1.text = "" + PlayerPrefs.GetInt ("19");
		}
		if (level > 19) {
			gumb3.image.overrideSprite = orange;
			gumb3.interactable = true;
			text2.text = "" + PlayerPrefs.GetInt ("20");
		}
		if (level > 20) {
			gumb4.image.overrideSprite = orange;
			gumb4.interactable = true;
			text3.text = "" + PlayerPrefs.GetInt ("21");
		}
		if (level > 21) {
			gumb5.image.overrideSprite = orange;
			gumb5.interactable = true;
			text4.text = "" + PlayerPrefs.GetInt ("22");
		}
		if (level > 22) {
			gumb6.image.overrideSprite = orange;
			gumb6.interactable = true;
			text5.text = "" + PlayerPrefs.GetInt ("23");
		}
		if (level > 23) {
			// The final step fills label 6 from key 24 without opening a button.
			text6.text = "" + PlayerPrefs.GetInt ("24");
		}
	}
}
