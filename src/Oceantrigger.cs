/*
 * Swaps two sets of objects as the player crosses this trigger. Entering hides OutsideJungle and
 * shows InsideJungle, and leaving does the reverse.
 */
using UnityEngine;

public class Oceantrigger : MonoBehaviour
{
    public GameObject[] OutsideJungle;
    public GameObject[] InsideJungle;
    // Use this for initialization
    void Start()
    {
    }


     void OnTriggerEnter(Collider other)
        {
      
            // Only colliders tagged Player switch the sets. Any other object passing through is
            // ignored.
            if (other.tag == "Player")
            {
                enable();
            }
           

        }
  
        void OnTriggerExit(Collider other)
        {
           
            if (other.tag == "Player")
            {
                disable();
            }
            
        }
    

    /// <summary>
    /// enable and disable are exact opposites and are public, so other code can also force either
    /// state directly.
    /// </summary>
    public void enable()
    {
        foreach (GameObject thing in OutsideJungle)
        {
            thing.SetActive(false);
        }
        foreach (GameObject thing2 in InsideJungle)
        {
            thing2.SetActive(true);
        }
    }

    public void disable()
    {

        foreach (GameObject thing in OutsideJungle)
        {
            thing.SetActive(true);
        }
        foreach (GameObject thing2 in InsideJungle)
        {
            thing2.SetActive(false);
        }
    }

}
