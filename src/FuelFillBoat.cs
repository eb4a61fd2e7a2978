/*
 * Refuels the boat when an object tagged "Petrol" enters this trigger. fill passes a fixed 50 to
 * FuelFiller on the boat's EnterSpeedBoat, adds a new copy of EmptyWaterBottle to the inventory
 * and redraws it. After that, the petrol object's damage handler is disabled and its
 * FiilTank.binit is called.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;


public class FuelFillBoat : MonoBehaviour
{
    private bool insideTrigger;
    public bool Fueling;
    public GameObject EmptyWaterBottle;
    public GameObject BoatEnterTrigger;
    public GameObject UltimateInventoryPro;
    // Use this for initialization
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Petrol")
        {
            insideTrigger = true;
            // fill runs on every entry, so moving the same petrol object out and back in refuels
            // again.
            fill();
            other.GetComponent<vp_DamageHandler>().enabled = false;
            other.GetComponent<FiilTank>().binit();
        }

    }

    void OnTriggerExit(Collider other)
    {

        if (other.tag == "Petrol")
        {
            insideTrigger = false;
            
        }
    }

    public void fill()
    {

        BoatEnterTrigger.GetComponent<EnterSpeedBoat>().FuelFiller(50);
        GameObject loot = Instantiate(EmptyWaterBottle);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(loot);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
}
