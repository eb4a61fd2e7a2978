/*
 * Adds ten clones of the Rock prefab to the tagged inventory when the component starts, then
 * refreshes the inventory display and shows the canvas's rock message. It follows the same tag
 * lookup, clone-and-pickup and single-refresh steps as the other Add…Inventory components.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddRockInventory : MonoBehaviour
{
	public GameObject Rock;

    private GameObject GameCanvas;
    private GameObject inventory;

    void Start()
    {
        inventory = GameObject.FindWithTag("UltimateInv");

        GameCanvas = GameObject.FindWithTag("GameCanvas");

        giveRocks();

    }
    /// <summary>
    /// Public, so it can be called again after Start, and each call adds another ten rocks. If it
    /// is called before Start has run, inventory is still null.
    /// </summary>
    public void giveRocks()
    {
        GameObject rock1 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock1);

        GameObject rock2 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock2);

        GameObject rock3 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock3);

        GameObject rock4 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock4);

        GameObject rock5 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock5);

        GameObject rock6 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock6);

        GameObject rock7 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock7);

        GameObject rock8 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock8);

        GameObject rock9 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock9);

        GameObject rock10 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(rock10);


        // Each clone above goes through PickupItem first, and the display is updated only here.
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddRocksMsgs();
    }
}
