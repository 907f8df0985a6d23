/*
 * Spins the object about its Y axis at 1.15 degrees per second.
 */
using UnityEngine;

public class Rotator : MonoBehaviour {
    
    void Update () {
	
        transform.Rotate(0, 1.15f * Time.smoothDeltaTime, 0);
	}
}
