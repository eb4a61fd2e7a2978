/*
 * Refuels the pickup truck when a "Petrol"-tagged object enters this trigger. fill hands a fixed
 * 50 to EnterPickup.FuelFiller, puts a new EmptyWaterBottle copy into the inventory, removes one
 * unit through DecreaseItem and redraws the UI. Only then are the petrol object's damage handler
 * disabled and its FiilTank.binit called.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;

using ControlFreak2;
using MadGoat_SSA;

public class FuelTruckTrigger : MonoBehaviour
{
    private bool insideTrigger;
    public bool Fueling;
    public GameObject EmptyWaterBottle;
    public GameObject EnterTrigger;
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

        EnterTrigger.GetComponent<EnterPickup>().FuelFiller(50);
        GameObject loot = Instantiate(EmptyWaterBottle);

        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(loot);
        UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(16, 1);
        // The redraw comes after both the pickup and the DecreaseItem(16, 1) call, so the UI shows
        // both changes together.
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
}
