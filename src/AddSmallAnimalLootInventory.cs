/*
 * Adds one clone each of the Meat, Fat and Cloth prefabs to the tagged inventory when the
 * component starts, refreshes the inventory display once, and shows the canvas's small-animal loot
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddSmallAnimalLootInventory : MonoBehaviour
{
	public GameObject Meat;
    public GameObject Fat;
    public GameObject Cloth;

    private GameObject GameCanvas;
    private GameObject inventory;

    void Start()
    {
        inventory = GameObject.FindWithTag("UltimateInv");

        GameCanvas = GameObject.FindWithTag("GameCanvas");

        giveLoot();

    }
    public void giveLoot()
    {
        GameObject meat1 = Instantiate(Meat);
        inventory.GetComponent<UI_Inventory>().PickupItem(meat1);
        GameObject fat1 = Instantiate(Fat);
        inventory.GetComponent<UI_Inventory>().PickupItem(fat1);
        GameObject cloth1 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(cloth1);

        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();

        // The message is shown only after the inventory has been updated.
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddSmallAnimalLootMsgs();
    }
}
