/*
 * Swaps two object sets as a truck crosses this trigger. A collider tagged Truck entering hides
 * OutsideJungle and shows InsideJungle, and exiting restores them.
 */
using UnityEngine;

public class TruckOceanTrigger : MonoBehaviour
{
    public GameObject[] OutsideJungle;
    public GameObject[] InsideJungle;
    // Use this for initialization
    void Start()
    {
    }


     void OnTriggerEnter(Collider other)
        {
    
            // Only the Truck tag counts here, so the player walking through leaves both sets
            // unchanged.
            if (other.tag == "Truck")
            {
                enable();
            }
           

        }
  
        void OnTriggerExit(Collider other)
        {
          
            if (other.tag == "Truck")
            {
                disable();
            }
            
        }
    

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

    /// <summary>
    /// This restores the state enable changed: OutsideJungle on and InsideJungle off.
    /// </summary>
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
