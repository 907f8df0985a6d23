/*
 * On Awake, hides the locked garbage button and shows the unlocked one when the bonus flag is 1 or
 * finishedLevelCargo is at least 550.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarUnlocker : MonoBehaviour {

	public Button garbageLockedButton;
	public Button garbageUnlockedButton;
	private int bonusUnlocked;
	private int cargoLevels;

	// Use this for initialization
	void Awake () {
	
		bonusUnlocked = PlayerPrefs.GetInt ("BonusUnlocked");
		cargoLevels = PlayerPrefs.GetInt ("finishedLevelCargo");

		// If neither condition holds, both buttons keep their scene state.
		if (bonusUnlocked == 1 || cargoLevels > 549) {
			garbageLockedButton.gameObject.SetActive (false);
			garbageUnlockedButton.gameObject.SetActive (true);

		}
	}

}
