/*
 * Checks the menu scenes by writing player prefs, then launching or reloading a scene so its
 * scripts read them again. The tests assert on public fields, stored prefs and logged lines.
 * Medals, ToggleAll and Labels keep their arrays in a fixed order so whole rows can be compared at
 * once.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void GarbageTruckUnlocksPastCargoLevel549OrWithTheBonus () {
		Launch ();
		PlayerPrefs.SetInt ("finishedLevelCargo", 549);
		// Cargo at 549 keeps the garbage truck locked and 550 unlocks it. BonusUnlocked at 1
		// unlocks it even with cargo back at 0. Each check reloads the scene so the unlocker reads
		// the new value.
		Load ("VehicleSelect");
		Assert.False (Find<CarUnlocker> ().garbageUnlockedButton.gameObject.activeSelf);
		PlayerPrefs.SetInt ("finishedLevelCargo", 550);
		Load ("VehicleSelect");
		Assert.False (Find<CarUnlocker> ().garbageLockedButton.gameObject.activeSelf);
		Assert.True (Find<CarUnlocker> ().garbageUnlockedButton.gameObject.activeSelf);
		PlayerPrefs.SetInt ("finishedLevelCargo", 0);
		PlayerPrefs.SetInt ("BonusUnlocked", 1);
		Load ("VehicleSelect");
		Assert.True (Find<CarUnlocker> ().garbageUnlockedButton.gameObject.activeSelf);
	}

	[Fact]
	public void CookieNoticeStaysHiddenOnceAgreed () {
		Launch ();
		Assert.True (Find<Cookies> ().cookies.activeSelf);
		Find<Cookies> ().CookieMoreInfo ();
		Assert.Contains ("Open URL http://games-studio.example/policy.html", Lines ());
		Find<Cookies> ().Agree ();
		Assert.False (Find<Cookies> ().cookies.activeSelf);
		Load ("MainMenu");
		// The notice stays hidden after the main menu reloads, so the agreement outlasts a scene
		// load.
		Assert.False (Find<Cookies> ().cookies.activeSelf);
	}

	[Fact]
	public void MainMenuShowsMedalsKeyAndSkill () {
		PlayerPrefs.SetInt ("finishedLevelMedium", 225);
		PlayerPrefs.SetString ("generiraniKey", "K7Q2");
		PlayerPrefs.SetInt ("totalPoints", 1500);
		Launch ();
		MainMenuManager menu = Find<MainMenuManager> ();
		Assert.True (menu.bronze.gameObject.activeSelf);
		Assert.Equal (1f, menu.bronze.color.a);
		Assert.False (menu.bronzeLock.gameObject.activeSelf);
		Assert.False (menu.silver.gameObject.activeSelf);
		Assert.Equal ("K7Q2", menu.keytext.text);
		Assert.True (menu.key.gameObject.activeSelf);
		Assert.Equal ("YOUR SKILL: 1500", menu.skillText.text);
	}

	[Fact]
	public void MedalsCountTheVehiclesPastTheirThresholds () {
		PlayerPrefs.SetInt ("finishedLevelMedium", 224);
		PlayerPrefs.SetInt ("finishedLevelCargo", 549);
		PlayerPrefs.SetInt ("finishedLevelGarbage", 19);
		Launch ();
		Assert.Equal (new[] { false, false, false }, Medals ());
		// With neither totalPoints nor generiraniKey set, the skill reads N/A and the key stays
		// hidden.
		Assert.Equal ("YOUR SKILL: N/A", Find<MainMenuManager> ().skillText.text);
		Assert.False (Find<MainMenuManager> ().key.gameObject.activeSelf);
		PlayerPrefs.SetInt ("finishedLevelGarbage", 20);
		// Medals count vehicles past their thresholds rather than naming them. Any one count past
		// it (medium 224, cargo 549, garbage 19) lights bronze, two light silver and three light
		// gold; medium alone also gives bronze in the test above.
		Assert.Equal (new[] { true, false, false }, Medals ());
		PlayerPrefs.SetInt ("finishedLevelCargo", 550);
		Assert.Equal (new[] { true, true, false }, Medals ());
		PlayerPrefs.SetInt ("finishedLevelMedium", 225);
		Assert.Equal (new[] { true, true, true }, Medals ());
		Assert.False (Find<MainMenuManager> ().goldLock.gameObject.activeSelf);
	}

	static bool[] Medals () {
		// Reloads the main menu so the medals are worked out again from the current prefs.
		Load ("MainMenu");
		MainMenuManager menu = Find<MainMenuManager> ();
		return new[] { menu.bronze.gameObject.activeSelf, menu.silver.gameObject.activeSelf, menu.gold.gameObject.activeSelf };
	}

	[Fact]
	public void MenuCameraDriftsWithinTwoOfItsStart () {
		Launch ();
		Transform camera = Find<MovingCamera> ().transform;
		Frames (300);
		Assert.NotEqual (0f, camera.position.x);
		Assert.InRange (camera.position.x, -2f, 2f);
		Assert.InRange (camera.position.y, -2f, 2f);
		Assert.Equal (0f, camera.position.z);
	}

	[Fact]
	public void NavigatorStoresChoicesLoadsScenesAndQuits () {
		Launch ();
		Navigator navigator = Find<Navigator> ();
		navigator.Selected (3);
		navigator.Cargo (2);
		navigator.Level (5);
		Assert.Equal (new[] { 3, 2, 5 }, new[] { PlayerPrefs.GetInt ("OdabranoVozilo"), PlayerPrefs.GetInt ("Cargo"), PlayerPrefs.GetInt ("Level") });
		navigator.SelectedLevel ("Level5");
		// Selected, Cargo and Level each store their argument under their own key. Navigator is
		// looked up again after each load because the scene has changed.
		Assert.True (navigator.image.activeSelf);
		Assert.Equal ("Level5", Application.loadedLevelName);
		Find<Navigator> ().LoadScene ("Settings");
		Assert.Equal ("Settings", Application.loadedLevelName);
		Find<Navigator> ().Exit ();
		Assert.True (Application.hasQuit);
	}

	[Fact]
	public void GraphicsToggleIsStoredAndRestored () {
		Launch ();
		Load ("Settings");
		Find<Optimizer> ().Fps ();
		Assert.Equal (1, PlayerPrefs.GetInt ("FpsLock"));
		Load ("Settings");
		Assert.Equal ("30", Find<Optimizer> ().fpsButtonText.text);
	}

	[Fact]
	public void EachGraphicsToggleFlipsItsLabelBothWays () {
		Launch ();
		Load ("Settings");
		Optimizer optimizer = Find<Optimizer> ();
		Assert.Equal (new[] { "ON", "60", "LOW", "OFF" }, Labels (optimizer));
		Assert.Equal (new[] { "OFF", "30", "MEDIUM", "ON" }, ToggleAll (optimizer));
		// A stored 1 reads OFF for side objects but ON for terrain, so these two flags run
		// opposite ways. The graphics toggle moves the quality level from 0 to 2 and back.
		Assert.Equal (new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt ("SideObjects"), PlayerPrefs.GetInt ("FpsLock"), PlayerPrefs.GetInt ("TerrainOptimization") });
		Assert.Equal (2, QualitySettings.GetQualityLevel ());
		Load ("Settings");
		optimizer = Find<Optimizer> ();
		Assert.Equal (new[] { "OFF", "30", "MEDIUM", "ON" }, Labels (optimizer));
		Assert.Equal (new[] { "ON", "60", "LOW", "OFF" }, ToggleAll (optimizer));
		Assert.Equal (new[] { 0, 0, 0 }, new[] { PlayerPrefs.GetInt ("SideObjects"), PlayerPrefs.GetInt ("FpsLock"), PlayerPrefs.GetInt ("TerrainOptimization") });
		Assert.Equal (0, QualitySettings.GetQualityLevel ());
	}

	static string[] ToggleAll (Optimizer optimizer) {
		optimizer.SideObjects ();
		optimizer.Fps ();
		optimizer.Quality ();
		optimizer.Terrain ();
		return Labels (optimizer);
	}

	static string[] Labels (Optimizer optimizer) {
		return new[] { optimizer.sideobjectsButtonText.text, optimizer.fpsButtonText.text, optimizer.graphicsButtonText.text, optimizer.terrainButtonText.text };
	}

	[Fact]
	public void RateDialogOpensTheStorePageAndHidesForGood () {
		PlayerPrefs.SetInt ("PlayCounter", 1);
		Launch ();
		RateDialog dialog = Find<RateDialog> ();
		Assert.True (dialog.rateDialog.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("RateDialog"));
		dialog.RateButton ();
		Assert.Contains ("Open URL market://details?id=com.example.truckhero3d", Lines ());
		Assert.False (dialog.rateDialog.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("RateDialogHide"));
	}

	[Fact]
	public void RateDialogShowsOnceALaunchAfterAPlayUntilDismissed () {
		Launch ();
		Assert.False (Find<RateDialog> ().rateDialog.activeSelf);
		PlayerPrefs.SetInt ("PlayCounter", 1);
		Load ("MainMenu");
		Find<RateDialog> ().LaterButton ();
		Assert.False (Find<RateDialog> ().rateDialog.activeSelf);
		// Later hides the dialog without setting RateDialogHide, and a reload in the same launch
		// does not show it again.
		Assert.Equal (0, PlayerPrefs.GetInt ("RateDialogHide"));
		Load ("MainMenu");
		Assert.False (Find<RateDialog> ().rateDialog.activeSelf);
		Launch ();
		Find<RateDialog> ().NeverButton ();
		Assert.False (Find<RateDialog> ().rateDialog.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("RateDialogHide"));
		Launch ();
		// After Never sets RateDialogHide, a new launch no longer shows the dialog.
		Assert.False (Find<RateDialog> ().rateDialog.activeSelf);
	}

	[Fact]
	public void DisplayTurnsAboutY () {
		Launch ();
		Load ("VehicleSelect");
		Frames (100);
		Quaternion rotation = Find<Rotator> ().transform.rotation;
		// After 100 frames the display has turned 2.3 degrees about y and not at all about x,
		// judged by quaternion parts to four places.
		Assert.Equal (Quaternion.Euler (0, 2.3f, 0).y, rotation.y, 4);
		Assert.Equal (0f, rotation.x, 4);
	}
}
