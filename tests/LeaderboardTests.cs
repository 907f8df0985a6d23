using UnityEngine;
using Xunit;

public class LeaderboardTests : GameTest {

	[Fact]
	public void LevelLeaderboardReportsTheTotalAndOpensTheBoard () {
		PlayerPrefs.SetInt ("totalPoints", 1500);
		Launch ("ana");
		// Outside a frame the load runs at once, so Level1's scripts have had Awake and OnEnable
		// before the asserts, but no frame has sent Start.
		Load ("Level1");
		Assert.Equal ("TOP LIST", Find<LeaderboardManager> ().leaderboardButtonText.text);
		Find<LeaderboardManager> ().ShowLeaderboard ();
		Assert.Contains ("Google Play Games: leaderboard YOUR_LEADERBOARD_ID", Lines ());
		// The board line shows the seeded total of 1500 reported under the account's name.
		Assert.Contains ("  ana 1500", Lines ());
	}

	[Fact]
	public void LevelLeaderboardSignsInFirstWhenNeeded () {
		PlayerPrefs.SetInt ("totalPoints", 700);
		Launch ();
		Load ("Level1");
		LeaderboardManager board = Find<LeaderboardManager> ();
		Assert.Equal ("", board.leaderboardButtonText.text);
		// The flag is cleared first, so the 1 read after the failed sign-in must come from this
		// call.
		PlayerPrefs.SetInt ("GPLGSLogin", 0);
		board.ShowLeaderboard ();
		Assert.Equal (1, PlayerPrefs.GetInt ("GPLGSLogin"));
		Assert.DoesNotContain ("Google Play Games: leaderboard YOUR_LEADERBOARD_ID", Lines ());
		System.Environment.SetEnvironmentVariable ("PLAY_GAMES_ACCOUNT", "ben");
		board.ShowLeaderboard ();
		Assert.Equal (0, PlayerPrefs.GetInt ("GPLGSLogin"));
		Assert.Equal ("TOP LIST", board.leaderboardButtonText.text);
		Assert.Contains ("  ben 700", Lines ());
	}

	[Fact]
	public void MainMenuSignsInOnWakeAndOpensTheBoard () {
		PlayerPrefs.SetInt ("totalPoints", 900);
		Launch ("cleo");
		Assert.True (Social.localUser.authenticated);
		Assert.Equal ("TOP LIST", Find<LeaderboardManagerMain> ().leaderboardButtonText.text);
		Find<LeaderboardManagerMain> ().ShowLeaderboard ();
		Assert.Contains ("  cleo 900", Lines ());
	}

	[Fact]
	public void MainMenuSignInFollowsTheStoredFlag () {
		// With no account at launch the stored flag ends as 1; reloading MainMenu once an account
		// exists still leaves the player signed out.
		Launch ();
		Assert.Equal (1, PlayerPrefs.GetInt ("GPLGSLogin"));
		System.Environment.SetEnvironmentVariable ("PLAY_GAMES_ACCOUNT", "ana");
		Load ("MainMenu");
		Assert.False (Social.localUser.authenticated);
		Find<LeaderboardManagerMain> ().ShowLeaderboard ();
		Assert.True (Social.localUser.authenticated);
		Assert.Equal (0, PlayerPrefs.GetInt ("GPLGSLogin"));
		Assert.Equal ("TOP LIST", Find<LeaderboardManagerMain> ().leaderboardButtonText.text);
		// totalPoints was never set, and PlayerPrefs.GetInt gives 0 for a missing key, so the
		// report is 0.
		Assert.Contains ("Google Play Games: reported 0 to YOUR_LEADERBOARD_ID", Lines ());
	}

	[Fact]
	public void SettingsSignOutAndBackIn () {
		Launch ("ana");
		Load ("Settings");
		LeaderboardManagerSettings settings = Find<LeaderboardManagerSettings> ();
		Assert.Equal ("SIGN OUT", settings.leaderboardButtonText.text);
		settings.SignInOut ();
		Assert.False (Social.localUser.authenticated);
		Assert.Equal (1, PlayerPrefs.GetInt ("GPLGSLogin"));
		Assert.Equal ("YOU'RE NOT SIGNED IN WITH GOOGLE", settings.leaderboardText.text);
		Assert.Equal ("SIGN IN", settings.leaderboardButtonText.text);
		settings.SignInOut ();
		Assert.True (Social.localUser.authenticated);
		Assert.Equal (0, PlayerPrefs.GetInt ("GPLGSLogin"));
		Assert.Equal ("YOU ARE SIGNED IN WITH GOOGLE", settings.leaderboardText.text);
		Assert.Equal ("SIGN OUT", settings.leaderboardButtonText.text);
	}

	[Fact]
	public void SettingsFailedSignInChangesNothing () {
		// With no account the sign-in fails and the button text stays empty, as after launch.
		Launch ();
		Load ("Settings");
		LeaderboardManagerSettings settings = Find<LeaderboardManagerSettings> ();
		settings.SignInOut ();
		Assert.False (Social.localUser.authenticated);
		Assert.Equal (1, PlayerPrefs.GetInt ("GPLGSLogin"));
		Assert.Equal ("", settings.leaderboardButtonText.text);
	}
}
