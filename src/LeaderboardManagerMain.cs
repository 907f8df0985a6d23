/*
 * Follows the same flow as LeaderboardManager and also tries to sign in on Awake. A failed attempt
 * stores GPLGSLogin = 1, which stops later automatic attempts until a successful sign-in from a
 * button stores 0 again.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public class LeaderboardManagerMain : MonoBehaviour {

	public Text leaderboardButtonText;
	private int totalScore;

	// Use this for initialization
	void Awake () {
		
		// An unset flag reads as 0, so the first launch tries to sign in automatically.
		if (PlayerPrefs.GetInt("GPLGSLogin") == 0) {
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					PlayerPrefs.SetInt("GPLGSLogin", 0);
					leaderboardButtonText.text = "TOP LIST";
				} else {
					PlayerPrefs.SetInt("GPLGSLogin", 1);
				}
			});	
		}
	}

	public void ShowLeaderboard()
	{
		totalScore = (PlayerPrefs.GetInt("totalPoints"));

		if (Social.localUser.authenticated) {
			Social.ReportScore(totalScore, "YOUR_LEADERBOARD_ID", (bool success) => {
				if (success) {
					PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
				}
			});
		} else {
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					PlayerPrefs.SetInt("GPLGSLogin", 0);
					leaderboardButtonText.text = "TOP LIST";
					// After signing in, this call reports totalPoints and opens the leaderboard.
					ShowLeaderboard();
				} else {
					PlayerPrefs.SetInt("GPLGSLogin", 1);
				}
			});
		}
	}
}
