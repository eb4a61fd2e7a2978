/*
 * Gives the player a starter backpack once per save and restores the saved inventory on later
 * loads. Start reads the "HasBackpack" flag from PlayerPrefs, which is 0 when the key is absent. A
 * value of 1 loads the saved inventory through UI_SaveSystem, and 0 runs TakeBackPack.
 * TakeBackPack sets the flag, fills the UI_Inventory with copies of the prefabs below and saves.
 * Trigger enter and exit show or hide the pickup button for colliders tagged Player.
 */
using UnityEngine;

public class BackpackCheckPickup : MonoBehaviour
{

    /// <summary>
    /// Mirrors the "HasBackpack" PlayerPrefs key: 1 means the kit was already given and saved.
    /// </summary>
    public int HasBackpack;

    public GameObject Bag;


    public GameObject BagButton;
    public GameObject PickupButton;

    public GameObject Pistol;
    public GameObject PistolAmmo;

    public GameObject MedKit;

    public GameObject Cloth;

    public GameObject Apple;
	
	public GameObject WaterBottle;
	
	public GameObject EmptyWaterBottle;

    public GameObject log;
    public GameObject plank;
    public GameObject stone;
    public GameObject metal;
    public GameObject rolacola;

    public GameObject hammer;
    public GameObject axe;
    public GameObject pickaxe;







    /// <summary>
    /// Found by tag in Start, so TakeBackPack relies on Start having run first.
    /// </summary>
    private GameObject GameCanvas;
    private GameObject inventory;



    // Use this for initialization
    void Start () {
        // Both objects must exist in the scene when Start runs, or the later GetComponent calls
        // fail.
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        HasBackpack = PlayerPrefs.GetInt("HasBackpack");
        // Values other than 0 or 1 match neither branch, so the bag stays in the world and no
        // inventory is loaded.
        if (HasBackpack == 1)
        {
            BagButton.SetActive(true);
            inventory.GetComponent<UI_SaveSystem>().LoadInventory();
            Bag.SetActive(false);
        }
        // A missing key reads as 0, so a fresh save gets the kit at once without touching the bag.
        if (HasBackpack == 0)
        {
            TakeBackPack();
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            PickupButton.SetActive(true);
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            PickupButton.SetActive(false);
        }

    }

    /// <summary>
    /// Instantiates a fresh copy of each prefab for every unit handed to PickupItem. Repeated calls
    /// give stacks: 5 cloth, 2 apples, 2 logs, 2 planks, 2 stones and 6 metal.
    /// </summary>
    public void TakeBackPack()
    {
        
        BagButton.SetActive(true);



        // The flag is stored before the items are added, so the next Start takes the load branch.
        HasBackpack = 1;
        PlayerPrefs.SetInt("HasBackpack", HasBackpack);

        GameObject Gun = Instantiate(Pistol);
        inventory.GetComponent<UI_Inventory>().PickupItem(Gun);

        GameObject Ammo = Instantiate(PistolAmmo);
        inventory.GetComponent<UI_Inventory>().PickupItem(Ammo);


        GameObject Med = Instantiate(MedKit);
        inventory.GetComponent<UI_Inventory>().PickupItem(Med);


        GameObject Cl = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Cl);

        GameObject Cl2 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Cl2);

        GameObject Cl3 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Cl3);

        GameObject Cl4 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Cl4);

        GameObject Cl5 = Instantiate(Cloth);
        inventory.GetComponent<UI_Inventory>().PickupItem(Cl5);

        GameObject App = Instantiate(Apple);
        inventory.GetComponent<UI_Inventory>().PickupItem(App);

        GameObject App2 = Instantiate(Apple);
        inventory.GetComponent<UI_Inventory>().PickupItem(App2);
		
		
		GameObject WB = Instantiate(WaterBottle);
		inventory.GetComponent<UI_Inventory>().PickupItem(WB);
		
		
		GameObject EWB = Instantiate(EmptyWaterBottle);
		inventory.GetComponent<UI_Inventory>().PickupItem(EWB);
		
		
		GameObject Log = Instantiate(log);
        inventory.GetComponent<UI_Inventory>().PickupItem(Log);


        GameObject Log2 = Instantiate(log);
        inventory.GetComponent<UI_Inventory>().PickupItem(Log2);

        GameObject Plank = Instantiate(plank);
        inventory.GetComponent<UI_Inventory>().PickupItem(Plank);

        GameObject Plank2 = Instantiate(plank);
        inventory.GetComponent<UI_Inventory>().PickupItem(Plank2);

        GameObject Stone = Instantiate(stone);
        inventory.GetComponent<UI_Inventory>().PickupItem(Stone);

        GameObject Stone2 = Instantiate(stone);
        inventory.GetComponent<UI_Inventory>().PickupItem(Stone2);

        GameObject Metal = Instantiate(metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(Metal);

        GameObject Metal2 = Instantiate(metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(Metal2);

        GameObject Metal3 = Instantiate(metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(Metal3);

        GameObject Metal4 = Instantiate(metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(Metal4);

        GameObject Metal5 = Instantiate(metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(Metal5);

        GameObject Metal6 = Instantiate(metal);
        inventory.GetComponent<UI_Inventory>().PickupItem(Metal6);

        GameObject Cola = Instantiate(rolacola);
        inventory.GetComponent<UI_Inventory>().PickupItem(Cola);

        GameObject Hammer = Instantiate(hammer);
        inventory.GetComponent<UI_Inventory>().PickupItem(Hammer);

        GameObject Axe = Instantiate(axe);
        inventory.GetComponent<UI_Inventory>().PickupItem(Axe);


        GameObject Pickaxe = Instantiate(pickaxe);
        inventory.GetComponent<UI_Inventory>().PickupItem(Pickaxe);

        





        // The UI is refreshed once, after all the PickupItem calls have run.
        inventory.GetComponent<UI_Inventory>().UpdateInventoryUI();

        // Saving here gives the load branch in Start this starter inventory to restore.
        inventory.GetComponent<UI_SaveSystem>().SaveInventory();



        
        PickupButton.SetActive(false);


        // Hides the world bag so it can't be picked up again in this scene.
        Bag.SetActive(false);


        
    }
}
