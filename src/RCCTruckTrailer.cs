/*
 * Sets up a trailer rigidbody and animates its wheel meshes. Start creates a rotation buffer per
 * wheel and moves the centre of mass to a marker. Each frame, Update then places every wheel mesh
 * on the ground or at full suspension drop and spins it from its collider's rpm.
 */
using UnityEngine;

public class RCCTruckTrailer : MonoBehaviour {

	public Transform centerOfMass;
	public Transform[] wheelTransforms;
	public WheelCollider[] wheelColliders;
	float[] rotationValues;

	void Start () {

		// Indexed like wheelColliders, so wheelTransforms needs at least as many entries.
		rotationValues = new float[wheelColliders.Length];

		GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.None;
		GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;

		// Each axis of the marker's local position is multiplied by this object's scale, so
		// (0,1,2) at scale 2 gives (0,2,4).
		GetComponent<Rigidbody>().centerOfMass = new Vector3 (centerOfMass.transform.localPosition.x * gameObject.transform.localScale.x, centerOfMass.transform.localPosition.y * gameObject.transform.localScale.y, centerOfMass.transform.localPosition.z * gameObject.transform.localScale.z);

	}
	
	void Update () {

		if (wheelColliders.Length <= 0)
			return;

		RaycastHit hit;

		for(int i = 0;i < wheelColliders.Length; i++){

			Vector3 wheelPosition = wheelColliders[i].transform.TransformPoint(wheelColliders[i].center);

			// The ray reaches suspension travel plus radius, scaled by y. A hit sets the mesh one
			// radius above the contact point.
			if(Physics.Raycast(wheelPosition, -wheelColliders[i].transform.up, out hit, (wheelColliders[i].suspensionDistance + wheelColliders[i].radius) * transform.localScale.y)){
				wheelTransforms[i].transform.position =  hit.point + (wheelColliders[i].transform.up * wheelColliders[i].radius * transform.localScale.y);
			}else{
				// With no ground in reach, the wheel hangs at full suspension extension below its
				// centre.
				wheelTransforms[i].transform.position = wheelPosition - (wheelColliders[i].transform.up * wheelColliders[i].suspensionDistance * transform.localScale.y);
			}

			// The mesh follows the collider's rotation, plus the accumulated spin about local x.
			wheelTransforms[i].transform.rotation = wheelColliders[i].transform.rotation * Quaternion.Euler(rotationValues[i], 0 , 0);

			// rpm times 6 gives degrees per second (360/60), so 100 rpm adds 600 degrees each
			// second.
			rotationValues[i] += wheelColliders[i].rpm * 6f * Time.deltaTime;


		}
	
	}

}
