/*
 * Plays Waterobj's AudioSource while a "Player"-tagged collider is inside this trigger and stops
 * it on exit.
 */
using ControlFreak2;
using UnityEngine;
using vp_FPController_Extended;
using VolumetricFogAndMist;
using vp_Input = ControlFreak2.CF2Input;

public class WaterSoundTrigger : MonoBehaviour
{

    public GameObject Waterobj;
    public bool insidetrigger;
    // Use this for initialization
    void Start()
    {
        // Start stops the sound unless insidetrigger was already true, for example when set in the
        // Inspector, so a clip that plays on awake stays silent until the player arrives.
        if(insidetrigger == false)
        {
            Waterobj.GetComponent<AudioSource>().Stop();
        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            insidetrigger = true;
            Waterobj.GetComponent<AudioSource>().Play();

        }

    }

    void OnTriggerExit(Collider other)
    {

        if (other.tag == "Player")
        {
            insidetrigger = false;
            Waterobj.GetComponent<AudioSource>().Stop();
        }
    }
}
