/*
 * Drives a leaderboard button. Awake relabels it when the player is already signed in, and
 * ShowLeaderboard reports the stored totalPoints before opening the Play Games leaderboard,
 * signing in first if needed.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public class LeaderboardManager : MonoBehaviour {

	public Text leaderboardButtonText;
	private int totalScore;

	// Use this for initialization
	void Awake () {

		if(Social.localUser.authenticated) {
			leaderboardButtonText.text = "TOP LIST";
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
					// GPLGSLogin is 0 after a successful sign-in and 1 after a failed one.
					PlayerPrefs.SetInt("GPLGSLogin", 0);
					leaderboardButtonText.text = "TOP LIST";
					// This call now takes the authenticated branch, so the score is reported and
					// the board is shown.
					ShowLeaderboard();
				} else {
					PlayerPrefs.SetInt("GPLGSLogin", 1);
				}
			});
		}
	}
}
