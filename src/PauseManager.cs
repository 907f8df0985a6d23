/*
 * Switches a level between its play canvas and a finish canvas that also serves as the pause
 * screen, and controls time scale and audio volume. Start reads the sound setting and the chosen
 * vehicle once. Pause freezes time and mutes audio, and resume undoes both. Restart and nextlevel
 * restore time before loading another scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseManager : MonoBehaviour {

    public Canvas normal;
    public Canvas finishcanvas;
    public GameObject image;
    public Text pauseText;
    public Button nextLvlBtn;
    int soundCheck;
    int pickedCar;

    // Use this for initialization
    void Start () {

        normal.gameObject.SetActive(true);
        finishcanvas.gameObject.SetActive(false);

        // Volume is restored only when the stored value is 0 or 2; any other value leaves the
        // listener volume as it was.
        soundCheck = PlayerPrefs.GetInt("SoundCheck");
        pickedCar = PlayerPrefs.GetInt("OdabranoVozilo");
        activateSound();
        Time.timeScale = 1;
    }
    
    //pausing
    public void pause ()
    {
            Time.timeScale = 0;
            normal.gameObject.SetActive(false);
            finishcanvas.gameObject.SetActive(true);
            // The finish canvas doubles as the pause screen, so the next-level button is hidden
            // and the title is replaced.
            nextLvlBtn.gameObject.SetActive(false);
            pauseText.text = "GAME PAUSED";
            AudioListener.volume = 0;
    }

    //resuming
    public void resume()
    {
        unpausetasks();
        activateSound();
    }

    public void restart(string level)
    {
            Time.timeScale = 1;

            image.SetActive(true);
            Application.LoadLevel(level);
    }

    public void nextlevel() {
        // Time.timeScale is global and persists across scene loads, so it is reset first. A
        // vehicle number outside 1 to 3 loads nothing.
        Time.timeScale = 1;

        if (pickedCar == 1)
        {
            Application.LoadLevel("LevelSelectMedium1");
        }
        else if (pickedCar == 2)
        {
            Application.LoadLevel("LevelSelectCargo1");
        }
        else if (pickedCar == 3)
        {
            Application.LoadLevel("LevelSelectGarbage1");
        }

    }
    
    //taskove unutar unpausea
    void unpausetasks()
    {
        normal.gameObject.SetActive(true);
        finishcanvas.gameObject.SetActive(false);
        Time.timeScale = 1;
    }
    
    //upali zvuk
    void activateSound()
    {
        if (soundCheck == 0 || soundCheck == 2)
        {
            AudioListener.volume = 1;
        }
    }
}
