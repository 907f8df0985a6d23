/*
 * Opens medium level buttons from the saved count of finished medium levels, read once in Awake.
 * Each threshold passed sets the orange override sprite on a button, makes it clickable and writes
 * a stored number into the label of the level before it. The ifs are separate and rising, so every
 * block below the saved value runs, and nothing here locks a button again.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlockerMedium1 : MonoBehaviour {

	/// <summary>
	/// Saved medium progress; any value of 200 or less, including the 0 a missing key gives, passes
	/// no check.
	/// </summary>
	private int level;
	public Sprite orange;
	/// <summary>
	/// From button 2 onward, button k opens once the saved value is above 198 + k.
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
	/// Label k shows the number saved under the key for level 200 + k once the saved value exceeds
	/// 199 + k.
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
		level = PlayerPrefs.GetInt ("finishedLevelMedium");
		// The first check opens button 2 rather than button 1, so the first button's state comes
		// only from the scene.
		if (level > 200) {
			gumb2.image.overrideSprite = orange;
			gumb2.interactable = true;
			text1.text = "" + PlayerPrefs.GetInt ("201");
		}
		if (level > 201) {
			gumb3.image.overrideSprite = orange;
			gumb3.interactable = true;
			// Example: a saved value of 203 runs the blocks for 200, 201 and 202, opening buttons
			// 2 to 4 and filling labels 1 to 3 from keys 201, 202 and 203.
			text2.text = "" + PlayerPrefs.GetInt ("202");
		}
		if (level > 202) {
			gumb4.image.overrideSprite = orange;
			gumb4.interactable = true;
			text3.text = "" + PlayerPrefs.GetInt ("203");
		}
		if (level > 203) {
			gumb5.image.overrideSprite = orange;
			gumb5.interactable = true;
			text4.text = "" + PlayerPrefs.GetInt ("204");
		}
		if (level > 204) {
			gumb6.image.overrideSprite = orange;
			gumb6.interactable = true;
			text5.text = "" + PlayerPrefs.GetInt ("205");
		}
		if (level > 205) {
			gumb7.image.overrideSprite = orange;
			gumb7.interactable = true;
			text6.text = "" + PlayerPrefs.GetInt ("206");
		}
		if (level > 206) {
			gumb8.image.overrideSprite = orange;
			gumb8.interactable = true;
			text7.text = "" + PlayerPrefs.GetInt ("207");
		}
		if (level > 207) {
			gumb9.image.overrideSprite = orange;
			gumb9.interactable = true;
			text8.text = "" + PlayerPrefs.GetInt ("208");
		}
		if (level > 208) {
			gumb10.image.overrideSprite = orange;
			gumb10.interactable = true;
			text9.text = "" + PlayerPrefs.GetInt ("209");
		}
		if (level > 209) {
			gumb11.image.overrideSprite = orange;
			gumb11.interactable = true;
			text10.text = "" + PlayerPrefs.GetInt ("210");
		}
		if (level > 210) {
			gumb12.image.overrideSprite = orange;
			gumb12.interactable = true;
			text11.text = "" + PlayerPrefs.GetInt ("211");
		}
		if (level > 211) {
			gumb13.image.overrideSprite = orange;
			gumb13.interactable = true;
			text12.text = "" + PlayerPrefs.GetInt ("212");
		}
		if (level > 212) {
			gumb14.image.overrideSprite = orange;
			gumb14.interactable = true;
			text13.text = "" + PlayerPrefs.GetInt ("213");
		}
		if (level > 213) {
			gumb15.image.overrideSprite = orange;
			gumb15.interactable = true;
			text14.text = "" + PlayerPrefs.GetInt ("214");
		}
		if (level > 214) {
			gumb16.image.overrideSprite = orange;
			gumb16.interactable = true;
			text15.text = "" + PlayerPrefs.GetInt ("215");
		}
		if (level > 215) {
			gumb17.image.overrideSprite = orange;
			gumb17.interactable = true;
			text16.text = "" + PlayerPrefs.GetInt ("216");
		}
		if (level > 216) {
			gumb18.image.overrideSprite = orange;
			gumb18.interactable = true;
			text17.text = "" + PlayerPrefs.GetInt ("217");
		}
		if (level > 217) {
			// The last step only fills label 18, from key 218.
			text18.text = "" + PlayerPrefs.GetInt ("218");
		}
	}
}
