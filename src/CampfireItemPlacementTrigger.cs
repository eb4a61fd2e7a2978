/*
 * Parks items dropped into the campfire on fixed slots. Raw meat goes to CkPos1, raw fish to
 * CkPos2 and the metal pot to CkPos4.
 */
using UnityEngine;

public class CampfireItemPlacementTrigger : MonoBehaviour
{
    public GameObject CkPos1, CkPos2, CkPos3, CkPos4;
    public GameObject pot;

    

    // Use this for initialization
    void Start()
    {
      
       
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Rawmeat")
        {
            // Each case turns off physics, copies the slot's position and rotation, then parents
            // the item to the slot so it moves with it.
            other.GetComponent<Rigidbody>().isKinematic = true;
            other.transform.position = CkPos1.transform.position;
            other.transform.rotation = CkPos1.transform.rotation;
            other.transform.parent = CkPos1.transform;
        }
        if (other.tag == "RawFish")
        {
            other.GetComponent<Rigidbody>().isKinematic = true;
            other.transform.position = CkPos2.transform.position;
            other.transform.rotation = CkPos2.transform.rotation;
            other.transform.parent = CkPos2.transform;
        }


        // A matching item is moved on every entry, even if its slot already holds one, so two pots
        // would end up stacked on CkPos4.
        if (other.tag == "MetalPot")
        {
            other.GetComponent<Rigidbody>().isKinematic = true;
            other.transform.position = CkPos4.transform.position;
            other.transform.rotation = CkPos4.transform.rotation;
            other.transform.parent = CkPos4.transform;
        }
    }

}
