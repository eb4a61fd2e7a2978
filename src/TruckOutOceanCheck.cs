/*
 * Tracks whether an object tagged Truck is inside this trigger and copies that into truckundnwater
 * on the CheckIfUnderWaterOcean component of WaterTriggerOcean, true on entry and false on exit.
 */
using UnityEngine;

public class TruckOutOceanCheck : MonoBehaviour
{
    public bool intrigger = false;
    public GameObject WaterTriggerOcean;


    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "Truck"))
        {
            intrigger = true;
            WaterTriggerOcean.GetComponent<CheckIfUnderWaterOcean>().truckundnwater = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if ((other.tag == "Truck"))
        {
            intrigger = false;
            WaterTriggerOcean.GetComponent<CheckIfUnderWaterOcean>().truckundnwater = false;
        }
    }
}
