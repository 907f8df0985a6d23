/*
 * Builds the main menu's progress display from saved values. It shows bronze, silver or gold medal
 * images depending on how many of the three vehicle progress counters passed their thresholds. It
 * also shows a saved key string when one exists and prints the saved skill total.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour {
    

    public Image gold;
    public Image silver;
    public Image bronze;

    public Image goldLock;
    public Image silverLock;
    public Image bronzeLock;

    public Text skillText;
    public Image key;
    public Text keytext;

    int skillPoints;
    int cargo;
    int garbage;
    int medium;
	

    void Awake () {

        // Color is a struct, so these copies get alpha forced to 1 and are written back, making
        // each shown medal fully opaque.
        Color goldColor = gold.color;
        Color silverColor = silver.color;
        Color bronzeColor = bronze.color;

        goldColor.a = 1f;
        silverColor.a = 1f;
        bronzeColor.a = 1f;


        medium = PlayerPrefs.GetInt("finishedLevelMedium");
        cargo = PlayerPrefs.GetInt("finishedLevelCargo");
        garbage = PlayerPrefs.GetInt("finishedLevelGarbage");

        // Thresholds are medium above 224, cargo above 549 and garbage above 19. Any one gives
        // bronze, any two give silver, and all three give gold. For example, medium 230, cargo 100
        // and garbage 25 give bronze and silver.
        if (medium > 224 || cargo > 549 || garbage > 19)
        {
            bronze.gameObject.SetActive(true);
            bronze.color = bronzeColor;
            bronzeLock.gameObject.SetActive(false);
        }

        if ((medium > 224 && cargo > 549)||(medium > 224 && garbage > 19)||(cargo > 549 && garbage > 19))
        {
            silver.gameObject.SetActive(true);
            silver.color = silverColor;
            silverLock.gameObject.SetActive(false);
         }

        if (medium > 224 && cargo > 549 && garbage > 19)
        {
            gold.gameObject.SetActive(true);
            gold.color = goldColor;
            goldLock.gameObject.SetActive(false);
        }

        //Key
        if (PlayerPrefs.GetString("generiraniKey") != string.Empty)
        {
            key.gameObject.SetActive(true);
            keytext.text = PlayerPrefs.GetString("generiraniKey");
        }

        //SkillPoints

        skillPoints = PlayerPrefs.GetInt("totalPoints");

        // A total of 0, which includes a key that was never saved, shows N/A.
        if (skillPoints == 0)
        {
            skillText.text = "YOUR SKILL: N/A";
        }
        else {
            skillText.text = "YOUR SKILL: " + skillPoints;
        }

    }
}
