/*
 * Takes raw fish that enters this trigger, freezes its physics, flags it to start cooking and
 * parents it at CkPos2 so it stays on the fire.
 */
using UnityEngine;

public class CookingTriggerFish : MonoBehaviour
{
    bool insideTrigger;

    public GameObject CkPos2;

    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "RawFish")
        {
            insideTrigger = true;
            // An object tagged RawFish must carry both a Rigidbody and IsFishonCampfire. Making it
            // kinematic keeps physics from moving it off CkPos2 once it is placed.
            other.GetComponent<Rigidbody>().isKinematic = true;
            other.GetComponent<IsFishonCampfire>().Cook = true;
            other.transform.position = CkPos2.transform.position;
            other.transform.rotation = CkPos2.transform.rotation;
            other.transform.parent = CkPos2.transform;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "RawFish")
        {
            insideTrigger = false;
        }
    }
} //End Script
