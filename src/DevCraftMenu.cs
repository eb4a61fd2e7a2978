/*
 * A developer menu that a key press opens and closes, with public methods that put items into the
 * player's inventory. Each Give method clones one or more item prefabs at the player's position
 * and rotation. It passes each clone to PickupItem on the UI_Inventory component of
 * UltimateInventoryPro. Then it calls UpdateInventoryUI once, so the display is redrawn after all
 * of that call's pickups.
 */
using UnityEngine;

public class DevCraftMenu : MonoBehaviour
{
    public GameObject DevMenu;

    public GameObject UltimateInventoryPro;
    public GameObject player;

    public GameObject Bannana;
    public GameObject Coke;
    public GameObject tuna;

    public GameObject Hammer;

    public GameObject log;
    public GameObject plank;
    public GameObject fuel;
    public GameObject rock;
    public GameObject Metal;
    public GameObject cloth;
    public GameObject animalfat;

    /// <summary>
    /// Defaults to the same key as hidemenu, so by default one key toggles the menu; either key can
    /// be changed in the Inspector.
    /// </summary>
    public KeyCode showmenu = KeyCode.F1;
    public KeyCode hidemenu = KeyCode.F1;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // With both keys on F1, activeSelf picks the branch. The else-if matters: after the first
        // branch opens the menu, activeSelf is true, and a second plain if would close it again in
        // the same frame.
        if (Input.GetKeyDown(showmenu) && !DevMenu.activeSelf)
        {
            DevMenu.SetActive(true);
        }
        else if (Input.GetKeyDown(hidemenu) && DevMenu.activeSelf)
        {
            DevMenu.SetActive(false);
        }

    }

    public void GiveFood()
    {
        // The new clone, not the Bannana prefab itself, goes to the inventory; this method makes
        // three PickupItem calls before a single UI refresh.
        GameObject ba = Instantiate(Bannana, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(ba);

        GameObject co = Instantiate(Coke, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(co);

        GameObject tu = Instantiate(tuna, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(tu);

        // One refresh covers all three pickups above instead of redrawing after each.
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

    }

    public void GiveHammer()
    {
        GameObject ha = Instantiate(Hammer, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(ha);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }




    /// <summary>
    /// Gives a log and a plank, in that order, then refreshes once.
    /// </summary>
    public void GiveBuildingMaterials()
    {
        GameObject lo = Instantiate(log, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(lo);

        GameObject pl = Instantiate(plank, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(pl);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }

    /// <summary>
    /// Same pattern as GiveBuildingMaterials, with rock and Metal.
    /// </summary>
    public void GiveRocksMetal()
    {
        GameObject ro = Instantiate(rock, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(ro);

        GameObject me = Instantiate(Metal, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(me);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }

    public void GiveCloth()
    {
        GameObject cl = Instantiate(cloth, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(cl);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }

    public void GiveFuel()
    {
        GameObject fu = Instantiate(fuel, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(fu);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }

    public void GiveAnimalfat()
    {
        GameObject an = Instantiate(animalfat, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(an);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
}
