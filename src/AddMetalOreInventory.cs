/*
 * Hands out ore when this component starts. It locates the inventory and canvas by tag, then
 * giveRocks instantiates the metal-rock and plain-rock prefabs and passes each copy to
 * UI_Inventory.PickupItem. The display is then refreshed once and the metal-rocks message is
 * shown.
 */
using UnityEngine;

public class AddMetalOreInventory : MonoBehaviour
{
    public GameObject MetalRock;
    public GameObject Rock;
    GameObject GameCanvas;
    private GameObject inventory;


    // Start is called before the first frame update
    void Start()
    {
        // Both tagged objects must be active in the scene at start, because FindWithTag skips
        // inactive objects and giveRocks uses both results.
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        giveRocks();
    }

    /// <summary>
    /// Ten pickups per call: eight MetalRock copies, then two Rock copies. UpdateInventoryUI runs
    /// once at the end, so the display reflects all ten together.
    /// </summary>
    public void giveRocks()
    {
        GameObject Item1 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item1);
        GameObject Item2 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item2);
        GameObject Item3 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item3);
        GameObject Item4 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item4);
        GameObject Item5 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item5);
        GameObject Item6 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item6);
        GameObject Item7 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item7);
        GameObject Item8 = Instantiate(MetalRock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item8);
        GameObject Item9 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item9);
        GameObject Item10 = Instantiate(Rock);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item10);
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddMetalRocksMsgs();
    }

}
