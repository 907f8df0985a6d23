/*
 * Button handlers for the menus. They load scenes by name, quit the app, or save the chosen
 * vehicle, cargo and level numbers to PlayerPrefs; PauseManager reads the vehicle number back.
 */
using UnityEngine;

public class Navigator : MonoBehaviour {
    
    int odabranoVozilo;
    public GameObject image;

    public void LoadScene (string naziv)
    {
        Application.LoadLevel (naziv);
    }

    public void SelectedLevel (string naziv){

        image.SetActive(true);
        Application.LoadLevel(naziv);

    }

    public void Selected (int vozilo)
    {
        PlayerPrefs.SetInt("OdabranoVozilo", vozilo);
    }

    public void Cargo(int oznakaCargo)
    {
        PlayerPrefs.SetInt("Cargo", oznakaCargo);
     
    }

    public void Level(int oznakaLevel)
    {
        PlayerPrefs.SetInt("Level", oznakaLevel);

    }

   public void Exit ()
    {
        Application.Quit ();
    }
}
