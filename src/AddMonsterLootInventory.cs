/*
 * Gives the player a fixed batch of items as soon as the component starts. Start looks up the
 * inventory and canvas objects by tag, then calls giveLoot. giveLoot clones each prefab, hands
 * every clone to the inventory's PickupItem, refreshes the inventory display once, and asks the
 * canvas to show a message. The tag lookups must run before giveLoot, because both fields stay
 * null until Start sets them.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddMonsterLootInventory : MonoBehaviour
{
	/// <summary>
	/// Prefab fields. Each one is cloned with Instantiate, so the inventory receives the clones,
	/// not the assigned assets.
	/// </summary>
	public GameObject Bbomb;
	public GameObject Metal;
    public GameObject C4;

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
        GameObject Bbomb1 = Instantiate(Bbomb);
        inventory.GetComponent<UI_Inventory>().PickupItem(Bbomb1);

        GameObject Bbomb2 = Instantiate(Bbomb);
        inventory.GetComponent<UI_Inventory>().PickupItem(Bbomb2);

        GameObject metalPiece1 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece1);

        GameObject metalPiece2 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece2);

        GameObject metalPiece3 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece3);

        GameObject metalPiece4 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece4);

        GameObject metalPiece5 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece5);

        GameObject metalPiece6 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece6);

        GameObject metalPiece7 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece7);

        GameObject metalPiece8 = Instantiate(Metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(metalPiece8);


        GameObject C4bomb1 = Instantiate(C4);
        inventory.GetComponent<UI_Inventory>().PickupItem(C4bomb1);

        GameObject C4bomb2 = Instantiate(C4);
        inventory.GetComponent<UI_Inventory>().PickupItem(C4bomb2);

        // The display is refreshed once, after all twelve pickups (2 + 8 + 2), rather than after
        // each one.
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddMonsterLootMsgs();
    }
}
