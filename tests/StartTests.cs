/*
 * Checks the launch path: it clears RateDialog, activates the social platform, logs the start-up
 * lines and loads MainMenu. It also checks that level loads count as plays and that each scene is
 * logged as an analytics screen.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class StartTests : GameTest {

	[Fact]
	public void GameStartWakesTheServicesAndLoadsTheMainMenu () {
		PlayerPrefs.SetInt ("RateDialog", 1);
		Launch ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("RateDialog"));
		Assert.Same (PlayGamesPlatform.Instance, Social.Active);
		Assert.Contains ("Chartboost: auto-cache ads off", Lines ());
		Assert.Contains ("Facebook: app activated", Lines ());
		FB.onHideUnity (false);
		Assert.Equal (0, Time.timeScale);
		FB.onHideUnity (true);
		// The hide callback freezes time when passed false and restores it when passed true.
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void EachLevelLoadCountsAPlay () {
		Launch ();
		Load ("Level1");
		Load ("Level2");
		Assert.Equal (2, PlayerPrefs.GetInt ("PlayCounter"));
		Assert.False (Find<AdManager> ().gameObject.activeSelf);
	}

	[Fact]
	public void AnalyticsLogsEachSceneAndTheLevelNumber () {
		Launch ();
		Find<Navigator> ().Level (4);
		Load ("Level3");
		string screen = "Google Analytics: screen ";
		string[] screens = Lines ().Where (line => line.StartsWith (screen)).Select (line => line.Substring (screen.Length)).ToArray ();
		// Level(4) stores the number before Level3 loads, so "4" is logged as a screen after the
		// three scene names.
		Assert.Equal (new[] { "Loading", "MainMenu", "Level3", "4" }, screens);
	}
}
