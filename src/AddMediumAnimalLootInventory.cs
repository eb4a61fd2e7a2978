/*
 * Grants a smaller batch of animal loot when this component starts. It finds the tagged inventory
 * and canvas, picks up copies of the meat, fat and cloth prefabs through UI_Inventory, redraws the
 * inventory once and posts the medium-animal message.
 */
using UnityEngine;

public class AddMediumAnimalLootInventory : MonoBehaviour
{
    public GameObject Meat;
    public GameObject Fat;
    public GameObject Cloth;
    GameObject GameCanvas;
    private GameObject inventory;

    // Start is called before the first frame update
    void Start()
    {
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        giveLoot();
    }

    /// <summary>
    /// Gives two of each prefab, six items per call, against four meat, three fat and three cloth
    /// in the big-animal loot. The refresh and message follow the last pickup.
    /// </summary>
    public void giveLoot()
    {
        GameObject Item1 = Instantiate(Meat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item1);
        GameObject Item2 = Instantiate(Meat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item2);
        GameObject Item11 = Instantiate(Fat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item11);
        GameObject Item12 = Instantiate(Fat);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item12);
        GameObject Item21 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item21);
        GameObject Item22 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Item22);
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddMediumAnimalLootMsgs();
    }

}
