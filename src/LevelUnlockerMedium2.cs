/*
 * Reads the saved medium-vehicle progress number when the scene loads and unlocks a row of level
 * buttons from it. Each unlocked button gets the orange sprite and becomes clickable. The text
 * beside the previous button shows the integer saved under that level's numeric key. The checks
 * are independent, rising thresholds, so all buttons up to the reached threshold unlock in a
 * single pass.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelUnlockerMedium2 : MonoBehaviour {
    
    /// <summary>
    /// Read once in Awake. PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh
    /// install unlocks nothing here.
    /// </summary>
    private int level; //Trenutačni level
    /// <summary>
    /// Set as overrideSprite, so the button's own sprite is left unchanged underneath.
    /// </summary>
    public Sprite orange; //Slika otključanog gumba

    /// <summary>
    /// Buttons are numbered in screen order; button n unlocks once the stored level is above 216 +
    /// n.
    /// </summary>
    public Button gumb1;
    public Button gumb2;
    public Button gumb3;
    public Button gumb4;
    public Button gumb5;
    public Button gumb6;
    public Button gumb7;
    public Button gumb8;
    public Button gumb9;
    public Button gumb10;
    public Button gumb11;
    public Button gumb12;
    public Button gumb13;
    public Button gumb14;
    public Button gumb15;
    public Button gumb16;
    public Button gumb17;
    public Button gumb18;

    //Tekst pored gumba
    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text text5;
    public Text text6;
    public Text text7;
    public Text text8;
    public Text text9;
    public Text text10;
    public Text text11;
    public Text text12;
    public Text text13;
    public Text text14;
    public Text text15;
    public Text text16;
    public Text text17;
    public Text text18;



    void Awake () {
        //Dohvaćanje zadnjeg otključanog levela iz PlayerPrefs-a
        level = PlayerPrefs.GetInt("finishedLevelMedium");

        // Worked example: with a stored level of 221, the first four blocks run. They unlock
        // buttons 1 to 4 and fill text1 to text3 from keys 219, 220 and 221. Unlocking button 5
        // needs a level of 222 or more.
        if (level > 217) {
            gumb1.image.overrideSprite = orange;
            gumb1.interactable = true;
        }
        if (level > 218) {
            gumb2.image.overrideSprite = orange;
            gumb2.interactable = true;
            // Concatenating with an empty string turns the saved int into text; a key that was
            // never saved shows 0.
            text1.text = "" + PlayerPrefs.GetInt("219");
        }
        if (level > 219)
        {
            gumb3.image.overrideSprite = orange;
            gumb3.interactable = true;
            text2.text = ""  + PlayerPrefs.GetInt("220");
        }
        if (level > 220)
        {
            gumb4.image.overrideSprite = orange;
            gumb4.interactable = true;
            text3.text = ""  + PlayerPrefs.GetInt("221");
        }
        if (level > 221)
        {
            gumb5.image.overrideSprite = orange;
            gumb5.interactable = true;
            text4.text = ""  + PlayerPrefs.GetInt("222");
        }
        if (level > 222)
        {
            gumb6.image.overrideSprite = orange;
            gumb6.interactable = true;
            text5.text = ""  + PlayerPrefs.GetInt("223");
            
        }
        if (level > 223)
        {
            gumb7.image.overrideSprite = orange;
            gumb7.interactable = true;
            text6.text = ""  + PlayerPrefs.GetInt("224");
            
        }
        if (level > 224)
        {
            gumb8.image.overrideSprite = orange;
            gumb8.interactable = true;
            text7.text = ""  + PlayerPrefs.GetInt("225");
            
        }
        if (level > 225)
        {
            gumb9.image.overrideSprite = orange;
            gumb9.interactable = true;
            text8.text = ""  + PlayerPrefs.GetInt("226");
            
        }
        if (level > 226)
        {
            gumb10.image.overrideSprite = orange;
            gumb10.interactable = true;

            text9.text = ""  + PlayerPrefs.GetInt("227");
            
        }
        if (level > 227)
        {
            gumb11.image.overrideSprite = orange;
            gumb11.interactable = true;

            text10.text = ""  + PlayerPrefs.GetInt("228");

        }
        if (level > 228)
        {
            gumb12.image.overrideSprite = orange;
            gumb12.interactable = true;

            text11.text = "" + PlayerPrefs.GetInt("229");

        }
        // This step only fills a label and changes no button.
        if (level > 229)
        {
            text12.text = ""  + PlayerPrefs.GetInt("230");
        }


    }
}
