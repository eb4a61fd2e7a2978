/*
 * Tracks whether a collider tagged Player is inside this object's trigger: entering sets
 * insideTrigger and leaving clears it.
 */
using UnityEngine;

public class DisableWeaponTrigger : MonoBehaviour
{
    public bool insideTrigger;

    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
        }
    }


}
