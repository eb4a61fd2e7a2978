/*
 * Passes the Player entering or leaving this trigger to PlayerVitalsExample on the object tagged
 * Player, turning shelter on or off and recording the state in insideTrigger. Leaving any one such
 * trigger clears shelter, even if another trigger still contains the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class ShelterTrigger : MonoBehaviour {

   public bool insideTrigger;

    private GameObject AdvancedPlayerMobile;

    private void Start()
    {
        AdvancedPlayerMobile = GameObject.FindWithTag("Player");
    }
    
    public void sheltered()
	{
		AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().inshelter();
	}
	
	public void notsheltered()
	{
		AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().notinshelter();
	}

	void OnTriggerEnter(Collider other)
	{
			
			if (other.tag == "Player")
			{
				insideTrigger = true;
					sheltered();
			}
	}
	void OnTriggerExit(Collider other)
	{
			if (other.tag == "Player")
			{
				insideTrigger = false;
					notsheltered();
			}
	}
}
