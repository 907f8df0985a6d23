/*
 * Sends screen views to Google Analytics. Awake logs the first scene, and each later scene load
 * logs its name unless the scene is Loading.
 */
using UnityEngine;

public class Analytics : MonoBehaviour {

	public GoogleAnalyticsV4 googleAnalytics;

	private string levelName;
	private int levelNumber;
	private string levelNumberString;

	// Use this for initialization
	void Awake () {
	
		levelName = Application.loadedLevelName;
		googleAnalytics.LogScreen (levelName);

	}

	void OnLevelWasLoaded()
	{
		levelName = Application.loadedLevelName;

		if (levelName != "Loading") {
			googleAnalytics.LogScreen(levelName);
		}
		// The six numbered level scenes also log the stored Level value as a screen name, so Level
		// value 3 is sent as screen "3".
		if (levelName == "Level1" || levelName == "Level2" || levelName == "Level3" || levelName == "Level4" || levelName == "Level5" || levelName == "Level6") {
			levelNumber = PlayerPrefs.GetInt ("Level");
			levelNumberString = levelNumber.ToString ();
			googleAnalytics.LogScreen (levelNumberString);
		}


	}
}
