// Stand-in for the Google Play Games plugin. The device's account is the environment variable PLAY_GAMES_ACCOUNT:
// set, sign-in succeeds as that player; unset, it fails. Each leaderboard keeps each player's best reported score.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform {

		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform ();
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser ();
		readonly Dictionary<string, Dictionary<string, long>> boards = new Dictionary<string, Dictionary<string, long>> ();

		public ILocalUser localUser { get { return user; } }

		public static void Activate () {
			Social.Active = Instance;
			Console.WriteLine ("Google Play Games: made the social platform");
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			if (!user.authenticated) {
				Console.WriteLine ("Google Play Games: score not reported, not signed in");
				callback (false);
				return;
			}
			if (!boards.ContainsKey (board))
				boards[board] = new Dictionary<string, long> ();
			long best;
			boards[board].TryGetValue (user.userName, out best);
			boards[board][user.userName] = Math.Max (best, score);
			Console.WriteLine ("Google Play Games: reported " + score + " to " + board);
			callback (true);
		}

		public void ShowLeaderboardUI (string board) {
			Console.WriteLine ("Google Play Games: leaderboard " + board);
			if (boards.ContainsKey (board))
				foreach (KeyValuePair<string, long> entry in boards[board].OrderByDescending (entry => entry.Value))
					Console.WriteLine ("  " + entry.Key + " " + entry.Value);
		}

		public void SignOut () {
			user.userName = null;
			Console.WriteLine ("Google Play Games: signed out");
		}
	}

	public class PlayGamesLocalUser : ILocalUser {

		public string userName;

		public bool authenticated { get { return userName != null; } }

		/// <summary>
		/// Sign-in here reads the variable and calls back before returning, while the plugin's
		/// sign-in is asynchronous; a variable set after launch takes effect at the next
		/// Authenticate.
		/// </summary>
		public void Authenticate (Action<bool> callback) {
			userName = Environment.GetEnvironmentVariable ("PLAY_GAMES_ACCOUNT");
			Console.WriteLine (authenticated ? "Google Play Games: signed in as " + userName : "Google Play Games: sign-in failed, no account on the device");
			callback (authenticated);
		}
	}
}

namespace GooglePlayGames.BasicApi {
}
