/*
 * Drifts the camera slowly toward a random point up to two units from its start on X and Y,
 * picking a new point every two seconds.
 */
using UnityEngine;

public class MovingCamera : MonoBehaviour {

    Vector3 origin;
    Vector3 target;
   
    /// <summary>
    /// Fraction of the remaining distance covered on each move step.
    /// </summary>
    float ratio = 0.003f;

    void Start ()
    {
        Time.timeScale = 1;

        origin = transform.position;

        InvokeRepeating ("ChangeTarget", 0.01f, 2f);

    }

    void Update ()
    {
        Invoke ("CameraMove",0.2f);
    }

    void CameraMove ()
    {
        transform.position = Vector3.Lerp (transform.position, target, ratio);
    }

    void ChangeTarget ()
    {
        float ranX = Random.Range (-2f, 2f);
        float ranY = Random.Range (-2f, 2f);

        target = new Vector3 (origin.x + ranX, origin.y + ranY, origin.z);
    }


}
