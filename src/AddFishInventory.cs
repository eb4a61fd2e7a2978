/*
 * Adds one copy of the fish prefab to the tagged UI_Inventory when this component starts, then
 * refreshes the inventory display and shows the fish loot message.
 */
using UnityEngine;

public class AddFishInventory : MonoBehaviour
{
    public GameObject Fish;
    GameObject GameCanvas;
    private GameObject inventory;


    // Start is called before the first frame update
    void Start()
    {
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        giveLoot();
    }

    public void giveLoot()
    {
        GameObject Item1 = Instantiate(Fish);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item1);
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddFishLootMsgs();
    }

}
