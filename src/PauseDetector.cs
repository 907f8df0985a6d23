/*
 * Logs a message each time this component is enabled.
 */
using UnityEngine;

public class PauseDetector : MonoBehaviour {

    void OnEnable() {
        Debug.Log("Pauza!");
    }
}
