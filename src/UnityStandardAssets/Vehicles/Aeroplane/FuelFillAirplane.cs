/*
 * Refuels the aeroplane when an object tagged "Petrol" enters this trigger. fill passes a fixed 50
 * to EnterAirPlane.FuelFiller on EnterPlane, adds a new EmptyWaterBottle instance to the inventory
 * and redraws it. Afterwards, the petrol object's damage handler is disabled and its
 * FiilTank.binit is called.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;


namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class FuelFillAirplane : MonoBehaviour
    {
        private bool insideTrigger;
        public bool Fueling;
        public GameObject EmptyWaterBottle;
        public GameObject EnterPlane;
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
                // fill comes first, so the plane gets its fuel and the bottle is added even if a
                // later lookup on the petrol object fails.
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
            EnterPlane.GetComponent<EnterAirPlane>().FuelFiller(50);
            // A new instance is made on each call, so the inventory receives a fresh object and
            // not the EmptyWaterBottle reference itself.
            GameObject loot = Instantiate(EmptyWaterBottle);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(loot);
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
    }
}
