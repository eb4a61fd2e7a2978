/*
 * Starts the danger music when an object tagged Player enters this trigger and stops it on exit,
 * through the RandomMusic component found by tag at start.
 */
using UnityEngine;

public class DangerMusicTrigger : MonoBehaviour {

	GameObject Danger;

	//Event triggers
	
	void Start () {
        
        Danger = GameObject.FindWithTag("DangerMusic");
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			Danger.GetComponent<RandomMusic>().StartMusic();
		}
	}
	void OnTriggerExit(Collider other)
	{
        if (other.tag == "Player")
        {
         Danger.GetComponent<RandomMusic>().StopMusic();
        
        }
	}
}
