/*
 * Lets the player pick up a boat and put it down. Inside the trigger, the grab button appears.
 * HoldBoat parents the boat to the player, found by tag in Start, makes it kinematic and switches
 * off its collider and buoyancy objects so it follows without physics. DropBoat reverses every
 * step.
 */
using UnityEngine;

public class PushBoat : MonoBehaviour
{
    public bool insideTrigger;
    public GameObject Boat;
    public GameObject ButtonGrabBoat;
    public GameObject ButtonDropBoat;
    GameObject player;
    public GameObject buoyancyObjects;

    void Start()
    {
        player = GameObject.FindWithTag("Player");
    }

    public void HoldBoat()
    {
        ButtonGrabBoat.SetActive(false);
        ButtonDropBoat.SetActive(true);
        Boat.transform.parent = player.transform;
        Boat.GetComponent<Rigidbody>().isKinematic = true;
        Boat.GetComponent<BoxCollider>().enabled = false;
        buoyancyObjects.SetActive(false);
    }

    public void DropBoat()
    {
        ButtonGrabBoat.SetActive(true);
        ButtonDropBoat.SetActive(false);
        Boat.transform.parent = null;
        Boat.GetComponent<BoxCollider>().enabled = true;
        Boat.GetComponent<Rigidbody>().isKinematic = false;
        buoyancyObjects.SetActive(true);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            ButtonGrabBoat.SetActive(true);
            insideTrigger = true;

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {           
            // Leaving hides both buttons without calling DropBoat, so a held boat stays attached.
            ButtonDropBoat.SetActive(false);
            ButtonGrabBoat.SetActive(false);
            insideTrigger = false;
        }
    }
}
