/*
 * Backs a settings screen with four toggles: side objects, frame-rate lock, graphics quality and
 * terrain optimization. Awake loads each current state into a bool and sets the matching button
 * label; three states come from PlayerPrefs and quality comes from QualitySettings. Each public
 * toggle flips its bool, stores or applies the new value, and relabels its button. The bools must
 * mirror the stored state, because each toggle picks its direction from the bool and never rereads
 * storage.
 */
using UnityEngine;
using UnityEngine.UI;

public class Optimizer : MonoBehaviour {
	
	public Text sideobjectsButtonText;
    /// <summary>
    /// True when SideObjects is stored as 1, and the button then reads OFF, so this label is the
    /// reverse of the flag.
    /// </summary>
    bool sideobjects;

    public Text fpsButtonText;
    /// <summary>
    /// True when FpsLock is 1, with the label showing 30; otherwise the label shows 60.
    /// </summary>
    bool lockFps;

    public Text graphicsButtonText;
    /// <summary>
    /// True only at quality index 2; every other index, including ones above 2, is labelled LOW.
    /// </summary>
    bool quality;

    public Text terrainButtonText;
    /// <summary>
    /// Unlike side objects, the terrain label matches the flag, so a stored 1 shows ON.
    /// </summary>
    bool terrain;

    void Awake()
    {
        //SideObjects
        if (PlayerPrefs.GetInt("SideObjects") == 1)
        {
            sideobjectsButtonText.text = "OFF";
            sideobjects = true;
        }
        else
        {
            sideobjectsButtonText.text = "ON";
            sideobjects = false;
        }


        //FPS
        if (PlayerPrefs.GetInt("FpsLock") == 1) {
            lockFps = true;
            fpsButtonText.text = "30";
        }
        else {
            lockFps = false;
            fpsButtonText.text = "60";
        }


        // Quality
        if (QualitySettings.GetQualityLevel() == 2)
        {
            graphicsButtonText.text = "MEDIUM";
            quality = true;
        }
        else {
            graphicsButtonText.text = "LOW";
            quality = false;
        }

        //Terrain

        if (PlayerPrefs.GetInt("TerrainOptimization") == 1)
        {
            terrain = true;
            terrainButtonText.text = "ON";
        }
        else {
            terrain = false;
            terrainButtonText.text = "OFF";
        }
        
    }

    public void SideObjects() {

        if (sideobjects == true)
        {
            PlayerPrefs.SetInt("SideObjects", 0);
            sideobjectsButtonText.text = "ON";
            sideobjects = false;
        }
        else {
            PlayerPrefs.SetInt("SideObjects", 1);
            sideobjectsButtonText.text = "OFF";
            sideobjects = true;
        }

    }

    public void Fps() {

        if (lockFps == false)
        {
            PlayerPrefs.SetInt("FpsLock", 1);
            fpsButtonText.text = "30";
            lockFps = true;
        }
        else {
            PlayerPrefs.SetInt("FpsLock", 0);
            fpsButtonText.text = "60";
            lockFps = false;
        }

    }

    public void Quality()
    {
        // Quality

        if (quality == true)
        {
            // Passing false leaves expensive changes, such as anti-aliasing, unapplied by this
            // call.
            QualitySettings.SetQualityLevel(0, false);
            graphicsButtonText.text = "LOW";
            quality = false;
        }
        else
        {
            QualitySettings.SetQualityLevel(2, false);
            graphicsButtonText.text = "MEDIUM";
            quality = true;
        }

    }

    public void Terrain()
    {
        // Terrain

        if (terrain == false)
        {
            PlayerPrefs.SetInt("TerrainOptimization", 1);
            terrainButtonText.text = "ON";
            terrain = true;
        }
        else
        {
            PlayerPrefs.SetInt("TerrainOptimization", 0);
            terrainButtonText.text = "OFF";
            terrain = false;
        }
    }
        }
