/*
 * Grants a fixed batch of animal loot as soon as this component starts. Start finds the inventory
 * and the game canvas by tag, then giveLoot creates copies of the meat, fat and cloth prefabs and
 * hands each one to UI_Inventory.PickupItem. After that it refreshes the inventory display once
 * and posts a loot message through CraftingAndHealthMsgs.
 */
using UnityEngine;

public class AddBigAnimalLootInventory : MonoBehaviour
{

    public GameObject Meat;
    public GameObject Fat;
    public GameObject Cloth;
    GameObject GameCanvas;
    private GameObject inventory;


    // Start is called before the first frame update
    void Start()
    {
        // FindWithTag returns null when no active object has the tag, so giveLoot would throw on
        // its first GetComponent call; both lookups must succeed before it runs.
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        giveLoot();
    }

    /// <summary>
    /// Public, so it can be called again; each call adds another ten items (4 meat, 3 fat, 3
    /// cloth).
    /// </summary>
    public void giveLoot()
    {
        GameObject Item1 = Instantiate(Meat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item1);
        GameObject Item2 = Instantiate(Meat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item2);
        GameObject Item3 = Instantiate(Meat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item3);
        GameObject Item4 = Instantiate(Meat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item4);
        GameObject Item11 = Instantiate(Fat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item11);
        GameObject Item12 = Instantiate(Fat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item12);
        GameObject Item13 = Instantiate(Fat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item13);
        GameObject Item21 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item21);
        GameObject Item22 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item22);
        GameObject Item23 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item23);
        // The display is refreshed once, after the last pickup, rather than once per item.
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddBigAnimalLootMsgs();
    }

}
