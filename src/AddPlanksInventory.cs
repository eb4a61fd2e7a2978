/*
 * Adds five clones of the Plank prefab to the tagged inventory when the component starts, then
 * refreshes the inventory display and triggers the canvas's plank message.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddPlanksInventory : MonoBehaviour
{
	public GameObject Plank;

    private GameObject GameCanvas;
    private GameObject inventory;

    void Start()
    {
        // If no object carries this tag, FindWithTag returns null and the GetComponent call in
        // givePlanks throws, so no planks are added.
        inventory = GameObject.FindWithTag("UltimateInv");

        GameCanvas = GameObject.FindWithTag("GameCanvas");

        givePlanks();

    }
    public void givePlanks()
    {
        GameObject plank1 = Instantiate(Plank);
        inventory.GetComponent<UI_Inventory>().PickupItem(plank1);

        GameObject plank2 = Instantiate(Plank);
        inventory.GetComponent<UI_Inventory>().PickupItem(plank2);

        GameObject plank3 = Instantiate(Plank);
        inventory.GetComponent<UI_Inventory>().PickupItem(plank3);

        GameObject plank4 = Instantiate(Plank);
        inventory.GetComponent<UI_Inventory>().PickupItem(plank4);
 
        GameObject plank5 = Instantiate(Plank);
        inventory.GetComponent<UI_Inventory>().PickupItem(plank5);


        // Runs once, after all five pickups.
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddWoodPlanksMsgs();
    }
}
