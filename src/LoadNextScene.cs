using UnityEngine;
using GooglePlayGames;

public class LoadNextScene : MonoBehaviour {
	
	void Awake ()
	{
        // Resetting this on every launch lets RateDialog offer the prompt again in this session.
        PlayerPrefs.SetInt("RateDialog", 0);
        //GooglePlayGames
        GooglePlayGames.PlayGamesPlatform.Activate();

        //Chartboost
        ChartboostSDK.Chartboost.setAutoCacheAds(false);

        //Facebook SDK
        FB.Init(this.InitCallback, this.OnHideUnity, null);
        

	}

    void Start()
	{
		// Runs after Awake, so the services are started before the menu loads.
		Application.LoadLevel("MainMenu");
	}

    private void InitCallback ()
    {
        FB.ActivateApp();
    }
    
    private void OnHideUnity (bool isGameShown)
    {
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

}
