/*
 * Reads the saved count of finished cargo levels once in Awake and turns on the level buttons that
 * count has reached. For each threshold passed, it swaps a button to the orange sprite, makes it
 * clickable and writes a stored number into the label of the level before it. The checks are
 * separate ifs in rising order, so every block below the saved value runs. Nothing here locks a
 * button again, so the locked look comes from the scene setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlockerCargo2 : MonoBehaviour {

	/// <summary>
	/// Saved progress read from PlayerPrefs; a missing key reads as 0, which passes none of the
	/// checks because the lowest needs more than 517.
	/// </summary>
	private int level;
	public Sprite orange;
	/// <summary>
	/// Level buttons in page order; button k opens once the saved value is above 516 + k.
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
	/// Label k shows the number stored under the key for level 518 + k, written once the saved
	/// value exceeds 517 + k.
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
		level = PlayerPrefs.GetInt ("finishedLevelCargo");
		if (level > 517) {
			gumb1.image.overrideSprite = orange;
			gumb1.interactable = true;
		}
		if (level > 518) {
			gumb2.image.overrideSprite = orange;
			gumb2.interactable = true;
			// Example: a saved value of 521 runs the blocks for 517 through 520, so buttons 1 to 4
			// open and labels 1 to 3 show the numbers under keys 519, 520 and 521; a missing key
			// shows as 0.
			text1.text = "" + PlayerPrefs.GetInt ("519");
		}
		if (level > 519) {
			gumb3.image.overrideSprite = orange;
			gumb3.interactable = true;
			text2.text = "" + PlayerPrefs.GetInt ("520");
		}
		if (level > 520) {
			gumb4.image.overrideSprite = orange;
			gumb4.interactable = true;
			text3.text = "" + PlayerPrefs.GetInt ("521");
		}
		if (level > 521) {
			gumb5.image.overrideSprite = orange;
			gumb5.interactable = true;
			text4.text = "" + PlayerPrefs.GetInt ("522");
		}
		if (level > 522) {
			gumb6.image.overrideSprite = orange;
			gumb6.interactable = true;
			text5.text = "" + PlayerPrefs.GetInt ("523");
		}
		if (level > 523) {
			gumb7.image.overrideSprite = orange;
			gumb7.interactable = true;
			text6.text = "" + PlayerPrefs.GetInt ("524");
		}
		if (level > 524) {
			gumb8.image.overrideSprite = orange;
			gumb8.interactable = true;
			text7.text = "" + PlayerPrefs.GetInt ("525");
		}
		if (level > 525) {
			gumb9.image.overrideSprite = orange;
			gumb9.interactable = true;
			text8.text = "" + PlayerPrefs.GetInt ("526");
		}
		if (level > 526) {
			gumb10.image.overrideSprite = orange;
			gumb10.interactable = true;
			text9.text = "" + PlayerPrefs.GetInt ("527");
		}
		if (level > 527) {
			gumb11.image.overrideSprite = orange;
			gumb11.interactable = true;
			text10.text = "" + PlayerPrefs.GetInt ("528");
		}
		if (level > 528) {
			gumb12.image.overrideSprite = orange;
			gumb12.interactable = true;
			text11.text = "" + PlayerPrefs.GetInt ("529");
		}
		if (level > 529) {
			gumb13.image.overrideSprite = orange;
			gumb13.interactable = true;
			text12.text = "" + PlayerPrefs.GetInt ("530");
		}
		if (level > 530) {
			gumb14.image.overrideSprite = orange;
			gumb14.interactable = true;
			text13.text = "" + PlayerPrefs.GetInt ("531");
		}
		if (level > 531) {
			gumb15.image.overrideSprite = orange;
			gumb15.interactable = true;
			text14.text = "" + PlayerPrefs.GetInt ("532");
		}
		if (level > 532) {
			gumb16.image.overrideSprite = orange;
			gumb16.interactable = true;
			text15.text = "" + PlayerPrefs.GetInt ("533");
		}
		if (level > 533) {
			gumb17.image.overrideSprite = orange;
			gumb17.interactable = true;
			text16.text = "" + PlayerPrefs.GetInt ("534");
		}
		if (level > 534) {
			gumb18.image.overrideSprite = orange;
			gumb18.interactable = true;
			text17.text = "" + PlayerPrefs.GetInt ("535");
		}
		// Only a label is set at this step; LevelUnlockerCargo3 opens its first button at this
		// same threshold of 535.
		if (level > 535) {
			text18.text = "" + PlayerPrefs.GetInt ("536");
		}
	}
}
