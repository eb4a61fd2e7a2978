/*
 * While a Player-tagged collider is inside this trigger, both leaf objects have their
 * MeshColliders disabled and carry the tag MS. Leaving restores the colliders and sets the tag to
 * IOC, and insideTrigger mirrors that state.
 */
using UnityEngine;

public class DisableMeshOnTrees : MonoBehaviour
{
    public GameObject Leaf1;
    public GameObject Leaf2;
    public bool insideTrigger;


    void Start()
    {

    }




    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = true;
            Leaf1.GetComponent<MeshCollider>().enabled = false;
            Leaf2.GetComponent<MeshCollider>().enabled = false;
            // Both tags must exist in the project's tag list, or Unity throws when they are
            // assigned.
            Leaf1.tag = "MS";
            Leaf2.tag = "MS";
        }


    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            Leaf1.GetComponent<MeshCollider>().enabled = true;
            Leaf2.GetComponent<MeshCollider>().enabled = true;
            Leaf1.tag = "IOC";
            Leaf2.tag = "IOC";
        }


    }



}
