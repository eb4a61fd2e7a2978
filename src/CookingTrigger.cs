/*
 * Takes raw meat that enters this trigger, freezes its physics, flags it to start cooking and
 * parents it at CkPos1 so it stays on the fire.
 */
using UnityEngine;

public class CookingTrigger : MonoBehaviour
{
    bool insideTrigger;

    public GameObject CkPos1;

    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Rawmeat")
        {
            insideTrigger = true;
            // An object tagged Rawmeat must carry both a Rigidbody and IsFoodOnTheCampfire, or
            // these lines fail. Making it kinematic keeps gravity and collisions from moving it
            // off CkPos1.
            other.GetComponent<Rigidbody>().isKinematic = true;
            other.GetComponent<IsFoodOnTheCampfire>().Cook = true;
            other.transform.position = CkPos1.transform.position;
            other.transform.rotation = CkPos1.transform.rotation;
            other.transform.parent = CkPos1.transform;

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Rawmeat")
        {
            insideTrigger = false;
        }
    }
} //End Script
