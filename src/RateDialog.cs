/*
 * Shows a rating prompt when the scene wakes, but only if three things hold: the RateDialog key is
 * still 0 (LoadNextScene resets it at startup), the play counter is at least 1, and the prompt has
 * not been dismissed for good. Rate opens the store page and Never only closes the prompt; both
 * set the permanent hide flag. Later just closes the prompt.
 */
using UnityEngine;

public class RateDialog : MonoBehaviour {

    public GameObject rateDialog;

    int showRateDialog;
    int hideRateDialog;
    int playCounter;

    string urlString = "market://details?id=com.example.truckhero3d";

    void Awake ()
    {
        showRateDialog = PlayerPrefs.GetInt ("RateDialog");
        hideRateDialog = PlayerPrefs.GetInt ("RateDialogHide");
        playCounter = PlayerPrefs.GetInt ("PlayCounter");


        // Writing 1 here keeps the prompt from reappearing until the key is reset to 0 again.
        if (showRateDialog == 0 && playCounter >= 1 && hideRateDialog == 0) {

            rateDialog.gameObject.SetActive (true);
            PlayerPrefs.SetInt ("RateDialog", 1);
        }
    }
	
    //Rate:
    public void RateButton ()
    {
        Application.OpenURL (urlString);

        //disable rate dialog
        PlayerPrefs.SetInt("RateDialogHide", 1);
        rateDialog.gameObject.SetActive (false);
    }

    //Never
    public void NeverButton ()
    {
        //disable rate dialog
        PlayerPrefs.SetInt ("RateDialogHide", 1);
        rateDialog.gameObject.SetActive (false);
    }

    //Later
    public void LaterButton ()
    {
        rateDialog.gameObject.SetActive (false);

    }

}
