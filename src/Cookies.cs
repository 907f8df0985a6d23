/*
 * Hides the consent panel once the player has agreed. Agree stores Cookies = 1 so later Awakes
 * hide it at once, and CookieMoreInfo opens the policy page.
 */
using UnityEngine;

public class Cookies : MonoBehaviour {

	public GameObject cookies;

	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.GetInt ("Cookies") == 1) {
			cookies.gameObject.SetActive(false);
		}
	}

	public void Agree() {
		PlayerPrefs.SetInt ("Cookies", 1);
		cookies.gameObject.SetActive(false);
	}

	public void CookieMoreInfo() {
		Application.OpenURL("http://games-studio.example/policy.html");
	}

}
