/*
 * Lets a world pickup give the player five instances of a leaf or bamboo prefab through the
 * UI_Inventory on the object tagged UltimateInv, show the matching message through HookLootMsgs,
 * and then hide the pickup for 100 seconds. Start caches the tagged inventory, message and mission
 * objects, overwriting any MissionCanvas set in the Inspector, so takeitem relies on Start having
 * run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PickupLeaf : MonoBehaviour
{
    public GameObject Item;

    private GameObject inventory;

    private GameObject HookPickupsMsgs;

    public GameObject leaf;

    public GameObject bamboo;

    public AudioSource Pickupsound;

    public bool isleaf;

    public bool isbamboo;

    public GameObject MissionCanvas;

    private void Start()
    {
        inventory = GameObject.FindWithTag("UltimateInv");
        HookPickupsMsgs = GameObject.FindWithTag("HookPickups");
        MissionCanvas = GameObject.FindWithTag("missioncanvas");
    }

    /// <summary>
    /// With isleaf set, this hands over five leaf copies; otherwise, with isbamboo set, five bamboo
    /// copies. If both flags are set, isleaf wins, and if neither is set nothing happens. Nothing
    /// blocks a call while the item is hidden, and such a call starts a second HideItem.
    /// </summary>
    public void takeitem()
    {
        if (isleaf)
        {
            GameObject leaf = Instantiate(this.leaf);
            inventory.GetComponent<UI_Inventory>().PickupItem(leaf);
            GameObject leaf2 = Instantiate(this.leaf);
            inventory.GetComponent<UI_Inventory>().PickupItem(leaf2);
            GameObject leaf3 = Instantiate(this.leaf);
            inventory.GetComponent<UI_Inventory>().PickupItem(leaf3);
            GameObject leaf4 = Instantiate(this.leaf);
            inventory.GetComponent<UI_Inventory>().PickupItem(leaf4);
            GameObject leaf5 = Instantiate(this.leaf);
            inventory.GetComponent<UI_Inventory>().PickupItem(leaf5);
            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showleafmsg();
            StartCoroutine(HideItem());
        }
        else if (isbamboo)
        {
            GameObject bamboo = Instantiate(this.bamboo);
            inventory.GetComponent<UI_Inventory>().PickupItem(bamboo);
            GameObject bamboo2 = Instantiate(this.bamboo);
            inventory.GetComponent<UI_Inventory>().PickupItem(bamboo2);
            GameObject bamboo3 = Instantiate(this.bamboo);
            inventory.GetComponent<UI_Inventory>().PickupItem(bamboo3);
            GameObject bamboo4 = Instantiate(this.bamboo);
            inventory.GetComponent<UI_Inventory>().PickupItem(bamboo4);
            GameObject bamboo5 = Instantiate(this.bamboo);
            inventory.GetComponent<UI_Inventory>().PickupItem(bamboo5);
            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbamboomsg();
            StartCoroutine(HideItem());
        }
    }

    /// <summary>
    /// Turns off Item's BoxCollider and MeshRenderer instead of deactivating Item, then restores
    /// both after 100 s; if this component's own GameObject is deactivated in the meantime, the
    /// coroutine stops and Item stays hidden.
    /// </summary>
    private IEnumerator HideItem()
    {
        Item.GetComponent<BoxCollider>().enabled = false;
        Item.GetComponent<MeshRenderer>().enabled = false;
        yield return new WaitForSeconds(100f);
        Item.GetComponent<MeshRenderer>().enabled = true;
        Item.GetComponent<BoxCollider>().enabled = true;
        StopCoroutine(HideItem());
    }
}
