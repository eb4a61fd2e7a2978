/*
 * Holds a weapons bench's resource counts and crafts items from them. Each Create method checks
 * its recipe against the counts. On success it plays the hammer sound, subtracts the recipe,
 * rewrites the matching labels and spawns the item prefab at SpawnPos; otherwise it only shows a
 * shortage message. The add methods raise a count, redraw its label and play AddSound, and the
 * show and close methods toggle the menu panels. Labels are only redrawn inside these methods, so
 * a count changed directly keeps a stale label until a craft or add touches it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class WorkStation : MonoBehaviour
{
    public string ShowMsg = string.Empty;
    public string HideMsg = string.Empty;



    [Space(10)]
    [Header("Weapons , Ammo , Explsives")]
    [Space(5)]
    [Header("Craftable Ammo")]
    public int Pistolammo;
    public int Sniperammo;
    public int Shotgunammo;
    [Space(5)]
    [Header("Craftable Melee Weapons")]
    [Space(10)]
    public int BroadSword;
    public int LongSword;
    public int Mace;
    public int MetalSpear;
    [Space(10)]
    [Header("Craftable Firearms")]
    [Space(5)]
    public int Pistol;
    public int Sniper;
    public int Shotgun;
    [Space(5)]
    [Header("Craftable Explosives")]
    [Space(10)]
    public int C4;
    public int Grenade;
    public int Biofuelbomb;
    [Space(10)]
    [Header("Resources")]
    [Space(5)]
    public int gunpowder;
    public int metal;
    public int fuel;
    public int bottle;
    public int cloth;
    public int stone;
    public int wood;

    [Space(5)]
    [Header("Resources UI")]
    [Space(10)]
    public Text gunpowderText;
    public Text metalText;
    public Text fuelText;
    public Text bottleText;
    public Text clothText;
    public Text stoneText;
    public Text woodText;

    [Space(5)]
    [Header("Craft Items Buttons")]
    [Space(10)]
    public GameObject CreatePistolAmmoBtn;
    public GameObject CreateSniperAmmoBtn;
    public GameObject CreateShotgunAmmoBtn;
    public GameObject CreateBroadSwordBtn;
    public GameObject CreateLongSwordBtn;
    public GameObject CreateMaceBtn;
    public GameObject CreateMetalSpearBtn;
    public GameObject CreateC4Btn;
    public GameObject CreateGrenadeBtn;
    public GameObject CreateBiofuelbombBtn;


    [Space(5)]
    [Space(10)]
    [Header("Audio")]
    public GameObject AddSound;
    public GameObject HammerSound;


    [Space(5)]
    [Space(10)]
    [Header("WorkStation Menu Panels")]
    public GameObject WorkStationCraftingGuide;
    public GameObject WorkStationInfo;
    public GameObject CraftMenu;
    public GameObject WeaponsBenchCanvas;



    [Space(10)]
    [Space(5)]
    [Header("Crafting Message")]
    public Text msgText;

    [Space(10)]
    [Header("Items To Spawn")]
    [Space(5)]

    public GameObject SpawnPos;
    public GameObject PistolAmmo;
    public GameObject SniperAmmo;
    public GameObject ShotgunAmmo;
    public GameObject broadSword;
    public GameObject longSword;
    public GameObject C4Ammo;
    public GameObject GrenadeAmmo;
    public GameObject MotoloveAmmo;




    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Each show and close pair only toggles its panel's active state; none of them touches the
    /// counts.
    /// </summary>
    public void showCraftingGuide()
    {
        WorkStationCraftingGuide.SetActive(true);
    }
    public void closeCraftingGuide()
    {
        WorkStationCraftingGuide.SetActive(false);

    }

    public void showStationInfo()
    {
        WorkStationInfo.SetActive(true);
    }
    public void closeStationInfo()
    {
        WorkStationInfo.SetActive(false);

    }


    public void showCraftMenu()
    {
        CraftMenu.SetActive(true);
    }
    public void closeCraftMenu()
    {
        CraftMenu.SetActive(false);

    }




    public void CreatePistolAmmo()

    {

        // Recipe: 2 gunpowder and 1 metal. With gunpowder 5 and metal 1 the check passes and
        // leaves 3 and 0. With gunpowder 1 nothing changes and only the shortage message appears.
        if (gunpowder >= 2 && metal >= 1)

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting Pistol Ammo";


            gunpowder = gunpowder - 2;
            metal = metal - 1;

            gunpowderText.text = gunpowder.ToString();
            metalText.text = metal.ToString();

            // The spawned copy is not kept in any field; it is left in the scene at SpawnPos.
            Instantiate(PistolAmmo, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted Pistol Ammo";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }
    //SniperAmmo
    public void CreateSniperAmmo()

    {

        // Recipe: 3 gunpowder and 3 metal; both counts must reach 3 before anything is spent.
        if (gunpowder >= 3 && metal >= 3)

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting Sniper Ammo";


            gunpowder = gunpowder - 3;
            metal = metal - 3;

            gunpowderText.text = gunpowder.ToString();
            metalText.text = metal.ToString();

            Instantiate(SniperAmmo, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted Sniper Ammo";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }
    //ShotgunAmmo
    public void CreateShotgunAmmo()

    {

        // Recipe: 6 gunpowder and 2 metal. With gunpowder 6 and metal 5 the craft succeeds and
        // leaves 0 and 3.
        if (gunpowder >= 6 && metal >= 2)

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting Shotgun Ammo";


            gunpowder = gunpowder - 6;
            metal = metal - 2;

            gunpowderText.text = gunpowder.ToString();
            metalText.text = metal.ToString();

            Instantiate(ShotgunAmmo, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted Shotgun Ammo";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }
    //broadSword
    public void CreateBroadSword()

    {

        // Recipe: 2 wood, 8 metal and 1 cloth. All three must hold at once, so 8 metal with 0
        // cloth still fails and spends nothing.
        if (wood >= 2 && metal >= 8 && cloth >= 1)

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting a BroadSword";


            wood = wood - 2;
            metal = metal - 8;
            cloth = cloth - 1;

            // Only the labels of the spent resources are rewritten; the other labels keep their
            // text.
            clothText.text = cloth.ToString();
            woodText.text = wood.ToString();
            metalText.text = metal.ToString();

            Instantiate(broadSword, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted a BroadSword";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }
    //longSword
    public void CreateLongSword()

    {

        // Recipe: 1 wood, 5 metal and 1 cloth, a smaller cost than the broadsword's 2 wood and 8
        // metal.
        if (wood >= 1 && metal >= 5 && cloth >= 1)

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting a LongSword";


            wood = wood - 1;
            metal = metal - 5;
            cloth = cloth - 1;

            clothText.text = cloth.ToString();
            woodText.text = wood.ToString();
            metalText.text = metal.ToString();

            Instantiate(longSword, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted a LongSword";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }
    public void CreateMetalSpear()
    {

    }
    
    //C4
    public void CreateC4()

    {

        // Recipe: one each of gunpowder, metal, cloth and fuel. This is the only recipe that draws
        // on four resources.
        if (gunpowder >= 1 && metal >= 1 && cloth >= 1 && fuel >= 1)

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting C4 Explosive";


            gunpowder = gunpowder - 1;
            metal = metal - 1;
            cloth = cloth - 1;
            fuel = fuel - 1;

            gunpowderText.text = gunpowder.ToString();
            metalText.text = metal.ToString();
            fuelText.text = fuel.ToString();
            clothText.text = cloth.ToString();

            Instantiate(C4Ammo, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted a C4 Explosive";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }
    //Grenade
    public void CreateGrenade()

    {

        // Recipe: 2 gunpowder and 2 metal. For example, 3 and 2 become 1 and 0.
        if (gunpowder >= 2 && metal >= 2 )

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting Frag Grenade";


            gunpowder = gunpowder - 2;
            metal = metal - 2;


            gunpowderText.text = gunpowder.ToString();
            metalText.text = metal.ToString();
            

            Instantiate(GrenadeAmmo, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted a Grenade";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }
    //Motolov
    public void CreateMotolovCocktail()

    {

        // Recipe: 1 bottle, 1 fuel and 1 cloth. This is the only recipe that uses bottle, and the
        // only one without metal.
        if (bottle >= 1 && fuel >= 1 && cloth >=1 )

        {
            HammerSound.GetComponent<AudioSource>().Play();
            msgText.text = "Crafting Motolov Cocktail";
            bottle = bottle - 1;
            fuel = fuel - 1;
            cloth = cloth - 1;


            bottleText.text = bottle.ToString();
            fuelText.text = fuel.ToString();
            clothText.text = cloth.ToString();


            Instantiate(MotoloveAmmo, SpawnPos.transform.position, SpawnPos.transform.rotation);
            msgText.text = "You Crafted Motolov Cocktail";
        }
        else
        {
            msgText.text = "You Dont Have Enough Recources";
        }

    }

    //Resource


    public void addGunpowder(int Gunpowdertoadd)
    {
        // Adds any int, so a negative argument lowers the count and no bound is applied.
        // WorkStationAddRecourcesTrigger calls this with 1 when a gunpowder item enters its
        // trigger.
        gunpowder = gunpowder + Gunpowdertoadd;
        gunpowderText.text = gunpowder.ToString();
        AddSound.GetComponent<AudioSource>().Play();

    }


    public void addmetal(int metaltoadd)
    {
        // Same pattern as gunpowder: add, redraw the label, then play AddSound. Every add method
        // follows this order.
        metal = metal + metaltoadd;
        metalText.text = metal.ToString();
        AddSound.GetComponent<AudioSource>().Play();
    }

    public void addfuel(int fueltoadd)
    {
        fuel = fuel + fueltoadd;
        fuelText.text = fuel.ToString();
        AddSound.GetComponent<AudioSource>().Play();
    }
    public void addbottle(int bottletoadd)
    {
        bottle = bottle + bottletoadd;
        bottleText.text = bottle.ToString();
        AddSound.GetComponent<AudioSource>().Play();
    }

    public void addcloth(int clothtoadd)
    {
        cloth = cloth + clothtoadd;
        clothText.text = cloth.ToString();
        AddSound.GetComponent<AudioSource>().Play();
    }
    public void addstone(int stonetoadd)
    {
        // stone is stocked and labelled, but no recipe in this class spends it.
        stone = stone + stonetoadd;
        stoneText.text = stone.ToString();
        AddSound.GetComponent<AudioSource>().Play();
    }

    public void addwood(int woodtoadd)
    {
        // wood is spent only by the two sword recipes.
        wood = wood + woodtoadd;
        woodText.text = wood.ToString();
        AddSound.GetComponent<AudioSource>().Play();
    }
}
