/*
 * Accepts one bow drill into the furnace's fuel trigger. It marks the Furnace as holding one,
 * reparents the entering object under Binit, and passes a new instance of bowdrill to
 * UI_Inventory.PickupItem on the object tagged UltimateInv before refreshing the inventory UI.
 * Later bow drills are ignored while bdrill stays true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FurnaceFuelTrigger : MonoBehaviour
{
    public GameObject SmeltFurnace;
    public GameObject bowdrill;
    public GameObject Binit;

    private GameObject UltimateInventoryPro;
    void Start()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "BowDrill" && SmeltFurnace.GetComponent<Furnace>().bdrill == false)
        {
            SmeltFurnace.GetComponent<Furnace>().addbowdrill();
            other.transform.parent = Binit.transform;
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(GameObject.Instantiate(bowdrill));
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
           
           
        }
    }
} //End Script
