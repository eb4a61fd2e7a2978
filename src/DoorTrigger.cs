/*
 * Opens and shuts a gate as the Player enters and leaves this trigger. Each time, it plays the
 * opengate or shutgate clip on HuntersCamp's Animation together with its AudioSource.
 */
using UnityEngine;

public class DoorTrigger : MonoBehaviour {

	public GameObject HuntersCamp;
	public bool insideTrigger = false;
	// Use this for initialization
	void Start () 
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			insideTrigger = true;
			opendoor();
		}
	}
	
	void OnTriggerExit(Collider other)
	{
     
        if (other.tag == "Player")
		{
		    insideTrigger = false;
            shutdoor();
		}
	}

    void opendoor()
    {
		// The clip names must match clips held by that Animation component.
		HuntersCamp.GetComponent<Animation>().Play("opengate");
        HuntersCamp.GetComponent<AudioSource>().Play();
    }

    void shutdoor()
    {
		HuntersCamp.GetComponent<Animation>().Play("shutgate");
        HuntersCamp.GetComponent<AudioSource>().Play();
    }
}
