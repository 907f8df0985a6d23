using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from cleared PlayerPrefs, no live objects, no signed-in player and no account on the device,
// with the example host's scenes and the printed lines kept.
public abstract class GameTest {

	readonly StringWriter output = new StringWriter ();

	protected GameTest () {
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		Engine.objects.Clear ();
		Engine.sceneBuilder = Scenes.Build;
		PlayGamesPlatform.Instance.SignOut ();
		Social.Active = null;
		Environment.SetEnvironmentVariable ("PLAY_GAMES_ACCOUNT", null);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		QualitySettings.SetQualityLevel (0, false);
		Application.hasQuit = false;
	}

	// The game's start: Loading wakes the services and loads MainMenu at the end of its first frame.
	protected static void Launch (string account = null) {
		Environment.SetEnvironmentVariable ("PLAY_GAMES_ACCOUNT", account);
		Application.LoadLevel ("Loading");
		Engine.Frame ();
	}

	protected static void Load (string scene) {
		Application.LoadLevel (scene);
	}

	protected static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	protected static T Find<T> () {
		return Engine.objects.SelectMany (go => go.GetComponents<T> ()).First ();
	}

	protected string[] Lines () {
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Select (line => line.TrimEnd ('\r')).ToArray ();
	}
}
