/*
 * Hides its own object on Awake and adds one to the stored PlayCounter, which reads as 0 when
 * unset, so the first run stores 1.
 */
using UnityEngine;

public class AdManager : MonoBehaviour {

	private int playCounter;

	// Use this for initialization
	void Awake () {
		this.gameObject.SetActive (false);
		playCounter = PlayerPrefs.GetInt ("PlayCounter");
		playCounter = playCounter + 1;
		PlayerPrefs.SetInt ("PlayCounter", playCounter);

	}
}
