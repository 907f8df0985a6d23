/*
 * Opens garbage level buttons from the saved count of finished garbage levels, read once in Awake.
 * Each threshold passed sets the orange override sprite on a button, makes it clickable and writes
 * a stored number into the label of the previous level. Because the ifs are separate and rising,
 * all blocks below the saved value run, and none of them lock a button again.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlockerGarbage1 : MonoBehaviour {

	/// <summary>
	/// Saved garbage progress; a missing key reads as 0, and since the first check needs more than
	/// 0 nothing opens then.
	/// </summary>
	private int level;
	public Sprite orange;
	/// <summary>
	/// Buttons in page order; from button 2 onward, button k opens once the saved value is above k
	/// - 2.
	/// </summary>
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
	/// <summary>
	/// Label k shows the number saved under the key "k" once the saved value exceeds k - 1.
	/// </summary>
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
		// The first check already opens button 2, so a single finished level is enough for the
		// second level on this page.
		if (level > 0) {
			gumb2.image.overrideSprite = orange;
			gumb2.interactable = true;
			// "" + int turns the stored number into its decimal text; an unset key shows as 0.
			text1.text = "" + PlayerPrefs.GetInt ("1");
		}
		if (level > 1) {
			gumb3.image.overrideSprite = orange;
			gumb3.interactable = true;
			// Example: a saved value of 3 runs the blocks for 0, 1 and 2, opening buttons 2 to 4
			// and filling labels 1 to 3 from keys 1, 2 and 3.
			text2.text = "" + PlayerPrefs.GetInt ("2");
		}
		if (level > 2) {
			gumb4.image.overrideSprite = orange;
			gumb4.interactable = true;
			text3.text = "" + PlayerPrefs.GetInt ("3");
		}
		if (level > 3) {
			gumb5.image.overrideSprite = orange;
			gumb5.interactable = true;
			text4.text = "" + PlayerPrefs.GetInt ("4");
		}
		if (level > 4) {
			gumb6.image.overrideSprite = orange;
			gumb6.interactable = true;
			text5.text = "" + PlayerPrefs.GetInt ("5");
		}
		if (level > 5) {
			gumb7.image.overrideSprite = orange;
			gumb7.interactable = true;
			text6.text = "" + PlayerPrefs.GetInt ("6");
		}
		if (level > 6) {
			gumb8.image.overrideSprite = orange;
			gumb8.interactable = true;
			text7.text = "" + PlayerPrefs.GetInt ("7");
		}
		if (level > 7) {
			gumb9.image.overrideSprite = orange;
			gumb9.interactable = true;
			text8.text = "" + PlayerPrefs.GetInt ("8");
		}
		if (level > 8) {
			gumb10.image.overrideSprite = orange;
			gumb10.interactable = true;
			text9.text = "" + PlayerPrefs.GetInt ("9");
		}
		if (level > 9) {
			gumb11.image.overrideSprite = orange;
			gumb11.interactable = true;
			text10.text = "" + PlayerPrefs.GetInt ("10");
		}
		if (level > 10) {
			gumb12.image.overrideSprite = orange;
			gumb12.interactable = true;
			text11.text = "" + PlayerPrefs.GetInt ("11");
		}
		if (level > 11) {
			gumb13.image.overrideSprite = orange;
			gumb13.interactable = true;
			text12.text = "" + PlayerPrefs.GetInt ("12");
		}
		if (level > 12) {
			gumb14.image.overrideSprite = orange;
			gumb14.interactable = true;
			text13.text = "" + PlayerPrefs.GetInt ("13");
		}
		if (level > 13) {
			gumb15.image.overrideSprite = orange;
			gumb15.interactable = true;
			text14.text = "" + PlayerPrefs.GetInt ("14");
		}
		if (level > 14) {
			gumb16.image.overrideSprite = orange;
			gumb16.interactable = true;
			text15.text = "" + PlayerPrefs.GetInt ("15");
		}
		if (level > 15) {
			gumb17.image.overrideSprite = orange;
			gumb17.interactable = true;
			text16.text = "" + PlayerPrefs.GetInt ("16");
		}
		if (level > 16) {
			gumb18.image.overrideSprite = orange;
			gumb18.interactable = true;
			text17.text = "" + PlayerPrefs.GetInt ("17");
		}
		if (level > 17) {
			// Only label 18 is filled here; LevelUnlockerGarbage2 opens its first button at this
			// same threshold of 17.
			text18.text = "" + PlayerPrefs.GetInt ("18");
		}
	}
}
