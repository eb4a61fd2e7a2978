/*
 * Plays the cave music while an object tagged Player is inside this trigger, calling StartMusic on
 * enter and StopMusic on exit of the RandomMusic component on the assigned CaveMusic object.
 */
using UnityEngine;

public class TriggerCaveMusic : MonoBehaviour {

	
	bool insideTrigger;
    public GameObject CaveMusic;
    
    void Start()
    {
       
    }
    
    void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			insideTrigger = true;
            playmusic();
		}
	}
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
          
            insideTrigger = false;
            stopmusic();
            
        }
    }
   public void playmusic()
    {
        
            CaveMusic.GetComponent<RandomMusic>().StartMusic();
        
    }
    public void stopmusic()
    {
       
            CaveMusic.GetComponent<RandomMusic>().StopMusic();
        
    }
}
