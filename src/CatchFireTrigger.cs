/*
 * Sets a shelter on fire: when a collider tagged Camoshelter enters this trigger, its BurnShelter
 * component is enabled, which starts that shelter's burn countdown.
 */
using UnityEngine;

public class CatchFireTrigger : MonoBehaviour
{
    bool insideTrigger;

    GameObject ShelterTent;
    BurnShelter burn;

    // Use this for initialization
    void Start ()
    {
	}

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Camoshelter")
        {
            ShelterTent = other.gameObject;
            burn = ShelterTent.GetComponent<BurnShelter>();
            burn.enabled = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
        }
    }
}
