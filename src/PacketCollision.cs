/*
 * Sets a public flag when anything tagged Packet collides; never cleared here.
 */
using UnityEngine;

public class PacketCollision : MonoBehaviour {

    public bool contact;
	
	void OnCollisionEnter (Collision other)
    {
        if(other.gameObject.tag == "Packet")
        {
            contact = true;
        }
    }
}
