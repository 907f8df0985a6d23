/*
 * Holds dashboard readings as public fields, RPM, KMH and Gear, with no logic of its own.
 */
using UnityEngine;

public class RCCDashboardInputs : MonoBehaviour {

	public float RPM;
	public float KMH;
	public float Gear;

}
