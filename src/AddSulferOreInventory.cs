/*
 * Gives the player ten items when the component starts: eight clones of SulferRock followed by two
 * of Rock. Each clone is passed to the tagged inventory's PickupItem, the display is refreshed
 * once afterwards, and the tagged canvas shows a message.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddSulferOreInventory : MonoBehaviour
{
	public GameObject SulferRock;
    /// <summary>
    /// Plain rock prefab, cloned twice on top of the eight SulferRock clones.
    /// </summary>
    public GameObject Rock;

    private GameObject GameCanvas;
    private GameObject inventory;

    void Start()
    {
        // Both lookups happen in Start. The scene must already contain an object tagged
        // UltimateInv with a UI_Inventory and one tagged GameCanvas with a CraftingAndHealthMsgs.
        inventory = GameObject.FindWithTag("UltimateInv");

        GameCanvas = GameObject.FindWithTag("GameCanvas");

        giveRocks();

    }
    public void giveRocks()
    {
        GameObject sulferRock1 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock1);

        GameObject sulferRock2 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock2);

        GameObject sulferRock3 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock3);

        GameObject sulferRock4 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock4);

        GameObject sulferRock5 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock5);

        GameObject sulferRock6 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock6);

        GameObject sulferRock7 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock7);

        GameObject sulferRock8 = Instantiate(SulferRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(sulferRock8);

        GameObject Rock1 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Rock1);

        GameObject Rock2 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Rock2);


        // Called once, after all ten pickups and before the message.
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddSulferRocksMsgs();
    }
}
