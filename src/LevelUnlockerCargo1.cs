/*
 * Fills the first cargo level-select page from saved progress in Awake. finishedLevelCargo is
 * compared with the level ids 501 to 518. Each threshold passed opens the next button with the
 * orange sprite and shows, under a text, the value stored under that level's id as its PlayerPrefs
 * key.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlockerCargo1 : MonoBehaviour {

	/// <summary>
	/// Read once in Awake; every threshold below compares against it.
	/// </summary>
	private int level;
	/// <summary>
	/// Applied through overrideSprite, so the button's base sprite stays unchanged.
	/// </summary>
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

		// A missing key reads as 0, so a fresh save opens no button and fills no text.
		level = PlayerPrefs.GetInt ("finishedLevelCargo");

		if (level > 500) {
			// The empty-string prefix turns the stored int into text, and a missing key shows 0.
			text1.text = "" + PlayerPrefs.GetInt("501");
		}


		// Only this button also needs finishedLevelMedium above 209. Later buttons check cargo
		// progress alone, so with level 502 and medium 100, button 3 opens while button 2 stays
		// locked.
		if (level > 500 && PlayerPrefs.GetInt("finishedLevelMedium") > 209) {
			gumb2.image.overrideSprite = orange;
			gumb2.interactable = true; 
		}
		// From here on, level > 500+k opens button k+2 and shows key 501+k in text k+1. With level
		// 510, buttons 3 to 11 open and texts 1 to 10 are filled.
		if (level > 501) {
			gumb3.image.overrideSprite = orange;
			gumb3.interactable = true;
			text2.text = "" + PlayerPrefs.GetInt("502");
		}
		if (level > 502) {
			gumb4.image.overrideSprite = orange;
			gumb4.interactable = true;
			text3.text = "" + PlayerPrefs.GetInt("503");
		}
		if (level > 503) {
			gumb5.image.overrideSprite = orange;
			gumb5.interactable = true;
			text4.text = "" + PlayerPrefs.GetInt("504");
		}
		if (level > 504) {
			gumb6.image.overrideSprite = orange;
			gumb6.interactable = true;
			text5.text = "" + PlayerPrefs.GetInt("505");
		}
		if (level > 505) {
			gumb7.image.overrideSprite = orange;
			gumb7.interactable = true;
			text6.text = "" + PlayerPrefs.GetInt("506");
		}
		if (level > 506) {
			gumb8.image.overrideSprite = orange;
			gumb8.interactable = true;
			text7.text = "" + PlayerPrefs.GetInt("507");
		}
		if (level > 507) {
			gumb9.image.overrideSprite = orange;
			gumb9.interactable = true;
			text8.text = "" + PlayerPrefs.GetInt("508");
		}
		if (level > 508) {
			gumb10.image.overrideSprite = orange;
			gumb10.interactable = true;
			text9.text = "" + PlayerPrefs.GetInt("509");
		}
		if (level > 509) {
			gumb11.image.overrideSprite = orange;
			gumb11.interactable = true;
			text10.text = "" + PlayerPrefs.GetInt("510");
		}
		if (level > 510) {
			gumb12.image.overrideSprite = orange;
			gumb12.interactable = true;
			text11.text = "" + PlayerPrefs.GetInt("511");
		}
		if (level > 511) {
			gumb13.image.overrideSprite = orange;
			gumb13.interactable = true;
			text12.text = "" + PlayerPrefs.GetInt("512");
		}
		if (level > 512 ) {
			gumb14.image.overrideSprite = orange;
			gumb14.interactable = true;
			text13.text = "" + PlayerPrefs.GetInt("513");
		}
		if (level > 513 ) {
			gumb15.image.overrideSprite = orange;
			gumb15.interactable = true;
			text14.text = "" + PlayerPrefs.GetInt("514");
		}
		if (level > 514) {
			gumb16.image.overrideSprite = orange;
			gumb16.interactable = true;
			text15.text = "" + PlayerPrefs.GetInt("515");
		}
		if (level > 515 ) {
			gumb17.image.overrideSprite = orange;
			gumb17.interactable = true;
			text16.text = "" + PlayerPrefs.GetInt("516");
		}
		if (level > 516 ) {
			gumb18.image.overrideSprite = orange;
			gumb18.interactable = true;
			text17.text = "" + PlayerPrefs.GetInt("517");
		}
		// The page has no nineteenth button, so this last step only shows the value for level 518.
		if (level > 517) {
			text18.text = "" + PlayerPrefs.GetInt("518");
		}


	}

}
