/*
 * Mirrors a Truck-tagged collider's presence in this trigger into intrigger and into
 * truckundnwater on the CheckIfUnderWater component of WaterTrigger, true on entry and false on
 * exit.
 */
using UnityEngine;

public class TruckOutWaterCheck : MonoBehaviour
{
    public bool intrigger = false;
    public GameObject WaterTrigger;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "Truck"))
        {
            intrigger = true;
            WaterTrigger.GetComponent<CheckIfUnderWater>().truckundnwater = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if ((other.tag == "Truck"))
        {
            intrigger = false;
            WaterTrigger.GetComponent<CheckIfUnderWater>().truckundnwater = false;
        }
    }
}
