// Stand-ins for the Facebook SDK (FB), Chartboost and Google Analytics (GoogleAnalyticsV4): each prints what it
// would do. FB keeps the hide callback that the SDK calls when its dialogs cover the game.
using System;
using UnityEngine;

public static class FB {

	public static Action<bool> onHideUnity;

	public static void Init (Action onInitComplete, Action<bool> onHideUnity, string authResponse) {
		FB.onHideUnity = onHideUnity;
		Console.WriteLine ("Facebook: initialised");
		onInitComplete ();
	}

	public static void ActivateApp () {
		Console.WriteLine ("Facebook: app activated");
	}
}

public class GoogleAnalyticsV4 : MonoBehaviour {

	public void LogScreen (string title) {
		Console.WriteLine ("Google Analytics: screen " + title);
	}
}

namespace ChartboostSDK {

	public static class Chartboost {

		public static void setAutoCacheAds (bool autoCacheAds) {
			Console.WriteLine ("Chartboost: auto-cache ads " + (autoCacheAds ? "on" : "off"));
		}
	}
}
