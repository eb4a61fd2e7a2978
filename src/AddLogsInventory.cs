/*
 * Rewards the player with wood as soon as this component starts. Start looks up the tagged
 * inventory and canvas, then givelogs puts copies of the log and leaf prefabs into UI_Inventory
 * one by one and finally redraws the inventory and shows the tree-logs message.
 */
using UnityEngine;

public class AddLogsInventory : MonoBehaviour
{
    public GameObject log;
    public GameObject leaf;
    GameObject GameCanvas;
    private GameObject inventory;


    // Start is called before the first frame update
    void Start()
    {
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        givelogs();
    }

    /// <summary>
    /// Each call adds seven items, five logs and then two leaves; the redraw and message come only
    /// after the seventh pickup. Calling it again adds another seven.
    /// </summary>
    public void givelogs()
    {
        GameObject Item1 = Instantiate(log);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item1);
       GameObject Item2 = Instantiate(log);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item2);
        GameObject Item3 = Instantiate(log);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item3);
        GameObject Item4 = Instantiate(log);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item4);
        GameObject Item5 = Instantiate(log);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item5);
        GameObject Item6 = Instantiate(leaf);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item6);
        GameObject Item7 = Instantiate(leaf);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item7);
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddTreeLogsMsgs();
    }

}
