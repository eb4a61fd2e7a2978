/*
 * Mutes the above-water ambient sound while the player, or a truck being driven, is inside this
 * trigger, by disabling its AudioSource. It re-enables the source on exit. The public
 * insideTrigger mirrors the same state.
 */
using ControlFreak2;
using UnityEngine;
using vp_FPController_Extended;
using VolumetricFogAndMist;
using vp_Input = ControlFreak2.CF2Input;

public class OceanSoundTrigger : MonoBehaviour
{

    public bool insideTrigger;
    public GameObject AboveWaterSurfacesound;
    public GameObject EnterTrigger;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {


        if (other.tag == "Player")
        {
            insideTrigger = true;
            AboveWaterSurfacesound.GetComponent<AudioSource>().enabled = false;
        }

        if (other.tag == "Truck")
        {
            // A "Truck" collider counts only while EnterPickup reports incar, so an empty truck
            // entering changes nothing.
            if(EnterTrigger.GetComponent<EnterPickup>().incar)
            {
                insideTrigger = true;
                AboveWaterSurfacesound.GetComponent<AudioSource>().enabled = false;
            }

        }
    }

    void OnTriggerExit(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = false;
            AboveWaterSurfacesound.GetComponent<AudioSource>().enabled = true;

        }

        if (other.tag == "Truck")
        {
            // incar is read again at exit, so the sound returns only if the truck is still being
            // driven when it leaves.
            if(EnterTrigger.GetComponent<EnterPickup>().incar)
            {
                insideTrigger = false;
                AboveWaterSurfacesound.GetComponent<AudioSource>().enabled = true;
            }
        }
    }
}
