/*
 * Shows the jungle object while a Truck-tagged collider is in this trigger, hiding it on exit.
 */
using UnityEngine;

public class TruckJungleTrigger1 : MonoBehaviour {
    public GameObject jungle;


	// Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Truck")
        {
            enable();
        }

    }
    /// <summary>
    /// Any Truck exit hides it, even if another Truck collider is still inside.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Truck")
        {
            disable();
        }
    }
    public void enable()
    {
        jungle.SetActive(true);
    }
    public void disable()
    {
        jungle.SetActive(false);
    }
}
