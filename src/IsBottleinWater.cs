/*
 * Swaps an empty bottle for a filled one. Each public method unparents and activates its bottle,
 * hands this object to PassToBin, passes the bottle to UI_Inventory.PickupItem and posts a message
 * through CraftingAndHealthMsgs on the object tagged GameCanvas. Start must run first because it
 * finds the inventory and the canvas by tag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IsBottleinWater : MonoBehaviour
{
    private GameObject GameCanvas;
    private GameObject inventory;
    public GameObject FreshWaterBottle;
    public GameObject DirtyWaterBottle;
    private GameObject Givebottle;
    private GameObject GiveFreshWater;

    void Start()
    {
        // The Give fields refer to the same objects as the public bottle fields, so the inventory
        // receives the very scene object that was just activated.
        GiveFreshWater = FreshWaterBottle;
        Givebottle = DirtyWaterBottle;
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
    }
    public void BottleFilledWithFreshWater()
    {
        // Unparented before this object goes to the bin, so the bottle is no longer its child.
        FreshWaterBottle.transform.parent = null;
        FreshWaterBottle.SetActive(true);
        GetComponent<PassToBin>().SendToBin();
        inventory.GetComponent<UI_Inventory>().PickupItem(GiveFreshWater);
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddCleanWaterMsgs();
    }
    public void BottleFilledWithDirtyWater()
    {
        DirtyWaterBottle.transform.parent = null;
        DirtyWaterBottle.SetActive(true);
        GetComponent<PassToBin>().SendToBin();
        inventory.GetComponent<UI_Inventory>().PickupItem(Givebottle);
       GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddSaltWaterMsgs();
    }
} //End Script
