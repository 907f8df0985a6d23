/*
 * Toggles Google sign-in from settings. Awake shows the signed-in labels when already
 * authenticated, and SignInOut either signs out or starts authentication, updating both texts.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public class LeaderboardManagerSettings : MonoBehaviour {

	public Text leaderboardText;
	public Text leaderboardButtonText;

	void Awake () {

		if (Social.localUser.authenticated) {
			leaderboardText.text = "YOU ARE SIGNED IN WITH GOOGLE";
			leaderboardButtonText.text = "SIGN OUT";
		}
	}

	public void SignInOut() {
		if(Social.localUser.authenticated) {
			// Storing 1 makes the main-menu manager skip its automatic sign-in after a deliberate
			// sign-out.
			PlayerPrefs.SetInt("GPLGSLogin", 1);
			PlayGamesPlatform.Instance.SignOut ();
			leaderboardText.text = "YOU'RE NOT SIGNED IN WITH GOOGLE";
			leaderboardButtonText.text = "SIGN IN";
		} else {
			Social.localUser.Authenticate((bool success) => {
				// On a failed attempt nothing changes here, so the flag and labels stay as they
				// were.
				if (success) {
					PlayerPrefs.SetInt("GPLGSLogin", 0);
					leaderboardText.text = "YOU ARE SIGNED IN WITH GOOGLE";
					leaderboardButtonText.text = "SIGN OUT";
				}
			});
		}
	}

}
