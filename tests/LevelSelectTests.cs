/*
 * Checks the level-select pages, which unlock buttons and score texts from the finished-level
 * count in player prefs. Each test sets prefs, loads a page and reads its public fields. The
 * theory and the cargo test go through Field, which writes a new count and reloads the page.
 * Opened then judges whether the button or text it returns is open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : GameTest {

	[Fact]
	public void MediumLevelSelectOpensFinishedLevels () {
		PlayerPrefs.SetInt ("finishedLevelMedium", 203);
		// With 203 finished, the 120 stored under "201" is expected in text1 and unset keys read
		// "0". text4 stays empty and gumb5 stays shut at this count.
		PlayerPrefs.SetInt ("201", 120);
		Launch ();
		Load ("LevelSelectMedium1");
		LevelUnlockerMedium1 page = Find<LevelUnlockerMedium1> ();
		Assert.All (new[] { page.gumb2, page.gumb3, page.gumb4 }, gumb => Assert.True (gumb.interactable && gumb.image.overrideSprite == page.orange));
		Assert.Equal (new[] { "120", "0", "0", "" }, new[] { page.text1.text, page.text2.text, page.text3.text, page.text4.text });
		Assert.False (page.gumb5.interactable);
	}

	[Fact]
	public void CargoLevelSelectOpensFinishedLevels () {
		PlayerPrefs.SetInt ("finishedLevelCargo", 503);
		// The medium count is raised past 209 because CargoButtonTwoAlsoNeedsMediumPastLevel209
		// shows that gumb2 on this page stays shut otherwise.
		PlayerPrefs.SetInt ("finishedLevelMedium", 210);
		PlayerPrefs.SetInt ("503", 88);
		Launch ();
		Find<Navigator> ().LoadScene ("LevelSelectCargo1");
		LevelUnlockerCargo1 page = Find<LevelUnlockerCargo1> ();
		Assert.All (new[] { page.gumb2, page.gumb3, page.gumb4 }, gumb => Assert.True (gumb.interactable && gumb.image.overrideSprite == page.orange));
		Assert.Equal (new[] { "0", "0", "88", "" }, new[] { page.text1.text, page.text2.text, page.text3.text, page.text4.text });
		Assert.False (page.gumb5.interactable);
	}

	[Fact]
	public void GarbageLevelSelectOpensFinishedLevels () {
		PlayerPrefs.SetInt ("finishedLevelGarbage", 20);
		PlayerPrefs.SetInt ("20", 64);
		Launch ();
		Load ("LevelSelectGarbage2");
		LevelUnlockerGarbage2 page = Find<LevelUnlockerGarbage2> ();
		Assert.All (new[] { page.gumb1, page.gumb2, page.gumb3 }, gumb => Assert.True (gumb.interactable && gumb.image.overrideSprite == page.orange));
		Assert.Equal (new[] { "0", "64", "" }, new[] { page.text1.text, page.text2.text, page.text3.text });
		Assert.False (page.gumb4.interactable);
	}

	// Each page's first step opens its field one level past the given threshold, and its last step shows the
	// score stored under lastScore.
	[Theory]
	[InlineData ("LevelSelectMedium1", "finishedLevelMedium", 200, "gumb2", 217, "text18", "218")]
	[InlineData ("LevelSelectMedium2", "finishedLevelMedium", 217, "gumb1", 229, "text12", "230")]
	[InlineData ("LevelSelectCargo1", "finishedLevelCargo", 500, "text1", 517, "text18", "518")]
	[InlineData ("LevelSelectCargo2", "finishedLevelCargo", 517, "gumb1", 535, "text18", "536")]
	[InlineData ("LevelSelectCargo3", "finishedLevelCargo", 535, "gumb1", 553, "text18", "554")]
	[InlineData ("LevelSelectGarbage1", "finishedLevelGarbage", 0, "gumb2", 17, "text18", "18")]
	[InlineData ("LevelSelectGarbage2", "finishedLevelGarbage", 17, "gumb1", 23, "text6", "24")]
	public void EachPageOpensFromItsFirstToItsLastThreshold (string scene, string key, int first, string firstField, int last, string lastField, string lastScore) {
		Launch ();
		// lastScore is stored once up front. Field rewrites only the finished count, so the score
		// is still there when the last field is read.
		PlayerPrefs.SetInt (lastScore, 42);
		Assert.False (Opened (Field (scene, key, first, firstField)));
		Assert.True (Opened (Field (scene, key, first + 1, firstField)));
		Assert.False (Opened (Field (scene, key, last, lastField)));
		Assert.Equal ("42", ((Text)Field (scene, key, last + 1, lastField)).text);
	}

	[Fact]
	public void CargoButtonTwoAlsoNeedsMediumPastLevel209 () {
		Launch ();
		PlayerPrefs.SetInt ("finishedLevelMedium", 209);
		// With medium at 209, gumb2 stays shut even with cargo at 501. At 210 the cargo count
		// alone decides: shut at 500, open at 501.
		Assert.False (Opened (Field ("LevelSelectCargo1", "finishedLevelCargo", 501, "gumb2")));
		PlayerPrefs.SetInt ("finishedLevelMedium", 210);
		Assert.False (Opened (Field ("LevelSelectCargo1", "finishedLevelCargo", 500, "gumb2")));
		Assert.True (Opened (Field ("LevelSelectCargo1", "finishedLevelCargo", 501, "gumb2")));
	}

	static object Field (string scene, string key, int level, string name) {
		PlayerPrefs.SetInt (key, level);
		Load (scene);
		// Takes the first component across all objects whose type name starts with LevelUnlocker,
		// so every page must carry one. GetField without flags finds only public fields.
		MonoBehaviour page = Engine.objects.SelectMany (go => go.GetComponents<MonoBehaviour> ()).First (script => script.GetType ().Name.StartsWith ("LevelUnlocker"));
		return page.GetType ().GetField (name).GetValue (page);
	}

	static bool Opened (object field) {
		Button button = field as Button;
		// A button is open only when it is interactable and has an override sprite. Anything else
		// is cast to Text, which throws if it is not one, and counts as open when its text is
		// non-empty.
		return button != null ? button.interactable && button.image.overrideSprite != null : ((Text)field).text != "";
	}
}
