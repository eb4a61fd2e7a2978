/*
 * Records, in PlayerPrefs, which mine containers have been looted, which breakable wood and rock
 * objects are gone and which monsters are dead. Each object has one integer flag, and 1 means
 * done. Start reads every flag and deactivates the matching scene object, so reloading the scene
 * does not bring a finished object back. Update calls TakeLoot every frame while Searching is true
 * and the prompt reads "Search ?". TakeLoot picks a branch by LootName, hands out items or coins,
 * saves the flag, hides the container and clears LootName and Searching so it runs only once.
 * checkrockswoodbreaks saves flags for breakables whose slot has turned null; nothing in this
 * class calls it.
 */
using UnityEngine;
using UnityEngine.UI;

public class OldMineLootRocksCheck : MonoBehaviour
{
    /// <summary>
    /// Container objects, each indexed by its flag. Slots 0–3 go with Gunpowderloot0–3, 4–5 with
    /// CaveBarrelloot0–1, 6–7 with CavePotloot0–1, 8 with CaveChestloot0 and 9 with Crateloot0.
    /// Start reads every index up to 9, so the array needs at least ten entries.
    /// </summary>
    public GameObject[] Loot;
    /// <summary>
    /// Nothing in this class sets this to true. Each matching TakeLoot branch resets it to false,
    /// which is what stops Update from running the same branch again on the next frame.
    /// </summary>
    public bool Searching;
    /// <summary>
    /// Local copy of the shared coin total. It is reloaded from PlayerPrefs before every change, so
    /// a total written under the same key by other code is added to rather than overwritten.
    /// </summary>
    public int Coins;
    public const string COINS = "PLAYER_COINS";

    public KeyCode InteractionKey = KeyCode.E;
    /// <summary>
    /// Selects the TakeLoot branch and must equal one of the ten flag key strings exactly, for
    /// example "CavePotloot1". An empty or unmatched value makes TakeLoot do nothing.
    /// </summary>
    public string LootName = string.Empty;
    /// <summary>
    /// Per-container looted flags: 0 until looted, then 1. Each is saved under a PlayerPrefs key
    /// spelled exactly like the field, and Start and TakeLoot must use the same spelling.
    /// </summary>
    public int Gunpowderloot0;
    public int Gunpowderloot1;
    public int Gunpowderloot2;
    public int Gunpowderloot3;
    public int CaveBarrelloot0;
    public int CaveBarrelloot1;
    public int CavePotloot0;
    public int CavePotloot1;
    public int CaveChestloot0;
    public int Crateloot0;
    public int Campfire0;
    public GameObject Cloth;
    public GameObject CookedMeat;
    public GameObject Axe;
    public GameObject Apple;
    public GameObject Banana;
    /// <summary>
    /// Item prefabs. TakeLoot clones one object per item given and passes each clone to the
    /// inventory separately.
    /// </summary>
    public GameObject animalfat;
    public GameObject Water;
    public GameObject Glasbottle;
    public GameObject fish;
    public GameObject c4;
    public GameObject gunpowder;
    public GameObject sulfur;
    /// <summary>
    /// Found in Start by the object name "MsgTextInteract". Update compares its text every frame.
    /// </summary>
    private Text msgTextInteract;
    private GameObject GameCanvas;
    /// <summary>
    /// Object tagged "UltimateInv". TakeLoot looks up its UI_Inventory component once for every
    /// item handed over.
    /// </summary>
    private GameObject inventory;
    /// <summary>
    /// Breakable objects. Indexes 0–8 go with Woodbrk0–8 here and with Rockbrk0–8 in RockBreak, so
    /// each array needs at least nine entries.
    /// </summary>
    public GameObject[] WoodBreak;
    public GameObject[] RockBreak;
    /// <summary>
    /// Broken flags for WoodBreak and RockBreak slots, 0 by default and 1 once broken, each saved
    /// under a key spelled like the field.
    /// </summary>
    public int Woodbrk0;
    public int Woodbrk1;
    public int Woodbrk2;
    public int Woodbrk3;
    public int Woodbrk4;
    public int Woodbrk5;
    public int Woodbrk6;
    public int Woodbrk7;
    public int Woodbrk8;
    public int Rockbrk0;
    public int Rockbrk1;
    public int Rockbrk2;
    public int Rockbrk3;
    public int Rockbrk4;
    public int Rockbrk5;
    public int Rockbrk6;
    public int Rockbrk7;
    public int Rockbrk8;

    /// <summary>
    /// Slots 0–2 go with the Monster0–2 flags. This class only reads those flags in Start and never
    /// writes them.
    /// </summary>
    public GameObject[] Monsters;
    public int Monster0;
    public int Monster1;
    public int Monster2;

    // Use this for initialization
    void Start () 
    {
        // The name and tag lookups run once here, so the objects must already exist when Start
        // runs.
        msgTextInteract = GameObject.Find("MsgTextInteract").GetComponent<UnityEngine.UI.Text>();
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        // The field's current value is the fallback, so the inspector value stands in until the
        // "PLAYER_COINS" key has been saved once.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        // GetInt without a fallback returns 0 for a key that was never set, so on a fresh save
        // every container stays active.
        Gunpowderloot0 = PlayerPrefs.GetInt("Gunpowderloot0");
        Gunpowderloot1 = PlayerPrefs.GetInt("Gunpowderloot1");
        Gunpowderloot2 = PlayerPrefs.GetInt("Gunpowderloot2");
        Gunpowderloot3 = PlayerPrefs.GetInt("Gunpowderloot3");
        CaveBarrelloot0 = PlayerPrefs.GetInt("CaveBarrelloot0");
        CaveBarrelloot1 = PlayerPrefs.GetInt("CaveBarrelloot1");
        CavePotloot0 = PlayerPrefs.GetInt("CavePotloot0");
        CavePotloot1 = PlayerPrefs.GetInt("CavePotloot1");
        CaveChestloot0 = PlayerPrefs.GetInt("CaveChestloot0");
        Crateloot0 = PlayerPrefs.GetInt("Crateloot0");

        // Only a flag equal to exactly 1 hides the object. The object is deactivated, not
        // destroyed, so its Loot slot still holds a reference.
        if (Gunpowderloot0 == 1)
        {
            Loot[0].SetActive(false);
        }
        if (Gunpowderloot1 == 1)
        {
            Loot[1].SetActive(false);
        }
        if (Gunpowderloot2 == 1)
        {
            Loot[2].SetActive(false);
        }
        if (Gunpowderloot3 == 1)
        {
            Loot[3].SetActive(false);
        }
        if (CaveBarrelloot0 == 1)
        {
            Loot[4].SetActive(false);
        }
        if (CaveBarrelloot1 == 1)
        {
            Loot[5].SetActive(false);
        }
        if (CavePotloot0 == 1)
        {
            Loot[6].SetActive(false);
        }
        if (CavePotloot1 == 1)
        {
            Loot[7].SetActive(false);
        }
        if (CaveChestloot0 == 1)
        {
            Loot[8].SetActive(false);
        }
        if (Crateloot0 == 1)
        {
            Loot[9].SetActive(false);
        }

        // The same load-then-hide pattern as above, applied to the nine wood and nine rock
        // breakables.
        Woodbrk0 = PlayerPrefs.GetInt("Woodbrk0");
        Woodbrk1 = PlayerPrefs.GetInt("Woodbrk1");
        Woodbrk2 = PlayerPrefs.GetInt("Woodbrk2");
        Woodbrk3 = PlayerPrefs.GetInt("Woodbrk3");
        Woodbrk4 = PlayerPrefs.GetInt("Woodbrk4");
        Woodbrk5 = PlayerPrefs.GetInt("Woodbrk5");
        Woodbrk6 = PlayerPrefs.GetInt("Woodbrk6");
        Woodbrk7 = PlayerPrefs.GetInt("Woodbrk7");
        Woodbrk8 = PlayerPrefs.GetInt("Woodbrk8");
        Rockbrk0 = PlayerPrefs.GetInt("Rockbrk0");
        Rockbrk1 = PlayerPrefs.GetInt("Rockbrk1");
        Rockbrk2 = PlayerPrefs.GetInt("Rockbrk2");
        Rockbrk3 = PlayerPrefs.GetInt("Rockbrk3");
        Rockbrk4 = PlayerPrefs.GetInt("Rockbrk4");
        Rockbrk5 = PlayerPrefs.GetInt("Rockbrk5");
        Rockbrk6 = PlayerPrefs.GetInt("Rockbrk6");
        Rockbrk7 = PlayerPrefs.GetInt("Rockbrk7");
        Rockbrk8 = PlayerPrefs.GetInt("Rockbrk8");
        
        // Deactivation keeps the object alive, so its slot does not read as null and
        // checkrockswoodbreaks leaves the saved 1 as it is.
        if (Woodbrk0 == 1)
        {
            WoodBreak[0].SetActive(false);
        }
        if (Woodbrk1 == 1)
        {
            WoodBreak[1].SetActive(false);
        }
        if (Woodbrk2 == 1)
        {
            WoodBreak[2].SetActive(false);
        }
        if (Woodbrk3 == 1)
        {
            WoodBreak[3].SetActive(false);
        }
        if (Woodbrk4 == 1)
        {
            WoodBreak[4].SetActive(false);
        }
        if (Woodbrk5 == 1)
        {
            WoodBreak[5].SetActive(false);
        }
        if (Woodbrk6 == 1)
        {
            WoodBreak[6].SetActive(false);
        }
        if (Woodbrk7 == 1)
        {
            WoodBreak[7].SetActive(false);
        }
        if (Woodbrk8 == 1)
        {
            WoodBreak[8].SetActive(false);
        }
        if (Rockbrk0 == 1)
        {
            RockBreak[0].SetActive(false);
        }
        if (Rockbrk1 == 1)
        {
            RockBreak[1].SetActive(false);
        }
        if (Rockbrk2 == 1)
        {
            RockBreak[2].SetActive(false);
        }
        if (Rockbrk3 == 1)
        {
            RockBreak[3].SetActive(false);
        }
        if (Rockbrk4 == 1)
        {
            RockBreak[4].SetActive(false);
        }
        if (Rockbrk5 == 1)
        {
            RockBreak[5].SetActive(false);
        }
        if (Rockbrk6 == 1)
        {
            RockBreak[6].SetActive(false);
        }
        if (Rockbrk7 == 1)
        {
            RockBreak[7].SetActive(false);
        }
        if (Rockbrk8 == 1)
        {
            RockBreak[8].SetActive(false);
        }

        // Monster flags are read and applied here, and nowhere else in this class.
        Monster0 = PlayerPrefs.GetInt("Monster0");
        Monster1 = PlayerPrefs.GetInt("Monster1");
        Monster2 = PlayerPrefs.GetInt("Monster2");

        if (Monster0 == 1)
        {
            Monsters[0].SetActive(false);
        }
        if (Monster1 == 1)
        {
            Monsters[1].SetActive(false);
        }
        if (Monster2 == 1)
        {
            Monsters[2].SetActive(false);
        }
    }
    /// <summary>
    /// Marks a breakable as broken once its slot compares equal to null, which Unity's overloaded
    /// == also reports for a destroyed object. For example, after WoodBreak[3] is destroyed, the
    /// next call sets Woodbrk3 to 1 and saves "Woodbrk3". Live slots keep their flags, and a flag
    /// already at 1 is only written again as 1. This class never calls PlayerPrefs.Save, so the
    /// values reach disk when Unity saves preferences, for example on a normal quit.
    /// </summary>
    public void checkrockswoodbreaks()
    {
        if (WoodBreak[0] == null)
        {
            Woodbrk0 = 1;
            PlayerPrefs.SetInt("Woodbrk0", Woodbrk0);
        }
        if (WoodBreak[1] == null)
        {
            Woodbrk1 = 1;
            PlayerPrefs.SetInt("Woodbrk1", Woodbrk1);
        }
        if (WoodBreak[2] == null)
        {
            Woodbrk2 = 1;
            PlayerPrefs.SetInt("Woodbrk2", Woodbrk2);
        }
        if (WoodBreak[3] == null)
        {
            Woodbrk3 = 1;
            PlayerPrefs.SetInt("Woodbrk3", Woodbrk3);
        }
        if (WoodBreak[4] == null)
        {
            Woodbrk4 = 1;
            PlayerPrefs.SetInt("Woodbrk4", Woodbrk4);
        }
        if (WoodBreak[5] == null)
        {
            Woodbrk5 = 1;
            PlayerPrefs.SetInt("Woodbrk5", Woodbrk5);
        }
        if (WoodBreak[6] == null)
        {
            Woodbrk6 = 1;
            PlayerPrefs.SetInt("Woodbrk6", Woodbrk6);
        }
        if (WoodBreak[7] == null)
        {
            Woodbrk7 = 1;
            PlayerPrefs.SetInt("Woodbrk7", Woodbrk7);
        }
        if (WoodBreak[8] == null)
        {
            Woodbrk8 = 1;
            PlayerPrefs.SetInt("Woodbrk8", Woodbrk8);
        }
        if (RockBreak[0] == null)
        {
            Rockbrk0 = 1;
            PlayerPrefs.SetInt("Rockbrk0", Rockbrk0);
        }
        if (RockBreak[1] == null)
        {
            Rockbrk1 = 1;
            PlayerPrefs.SetInt("Rockbrk1", Rockbrk1);
        }
        if (RockBreak[2] == null)
        {
            Rockbrk2 = 1;
            PlayerPrefs.SetInt("Rockbrk2", Rockbrk2);
        }
        if (RockBreak[3] == null)
        {
            Rockbrk3 = 1;
            PlayerPrefs.SetInt("Rockbrk3", Rockbrk3);
        }
        if (RockBreak[4] == null)
        {
            Rockbrk4 = 1;
            PlayerPrefs.SetInt("Rockbrk4", Rockbrk4);
        }
        if (RockBreak[5] == null)
        {
            Rockbrk5 = 1;
            PlayerPrefs.SetInt("Rockbrk5", Rockbrk5);
        }
        if (RockBreak[6] == null)
        {
            Rockbrk6 = 1;
            PlayerPrefs.SetInt("Rockbrk6", Rockbrk6);
        }
        if (RockBreak[7] == null)
        {
            Rockbrk7 = 1;
            PlayerPrefs.SetInt("Rockbrk7", Rockbrk7);
        }
        if (RockBreak[8] == null)
        {
            Rockbrk8 = 1;
            PlayerPrefs.SetInt("Rockbrk8", Rockbrk8);
        }
    }
    void Update () 
    {
        // The exact text "Search ?" has to be on the prompt at the same time that Searching is
        // true. Any other prompt text skips looting even while Searching stays true.
        if (msgTextInteract.text == "Search ?" && Searching == true)
        {
            TakeLoot();
        }
    }
    /// <summary>
    /// Each branch clones its prefabs once per item and gives each clone to
    /// UI_Inventory.PickupItem. It then saves the flag under the same key Start reads, deactivates
    /// the matching Loot slot and calls a message method on the canvas's CraftingAndHealthMsgs.
    /// Finally it clears LootName and Searching. A LootName that matches no branch changes nothing.
    /// </summary>
    public void TakeLoot()
    {
        if (LootName == "Gunpowderloot0")
        {
            // Five separate clones give five gunpowder items, one PickupItem call each.
            GameObject _gunpowder1 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder1);
            GameObject _gunpowder2 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder2);
            GameObject _gunpowder3 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder3);
            GameObject _gunpowder4 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder4); 
            GameObject _gunpowder5 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder5);
            // The flag is saved after the items are handed over, so on reload Start hides Loot[0]
            // and this container cannot be looted a second time.
            Gunpowderloot0 = 1;
            PlayerPrefs.SetInt("Gunpowderloot0", Gunpowderloot0);
            Loot[0].SetActive(false);
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Gunpowderloot();    
            // Clearing both fields here ends the Update trigger for this container.
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "Gunpowderloot1")
        {
            // This container gives sulfur, not gunpowder.
            GameObject _sulfur1 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur1);
            GameObject _sulfur2 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur2);
            GameObject _sulfur3 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur3);
            GameObject _sulfur4 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur4);
            GameObject _sulfur5 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur5);
            Gunpowderloot1 = 1;
            PlayerPrefs.SetInt("Gunpowderloot1", Gunpowderloot1);
            Loot[1].SetActive(false);
            // The sulfur message is shown here, not the gunpowder one.
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Sulferloot();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "Gunpowderloot2")
        {
            GameObject _gunpowder1 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder1);
            GameObject _gunpowder2 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder2);
            GameObject _gunpowder3 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder3);
            GameObject _gunpowder4 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder4);
            GameObject _gunpowder5 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder5);
            Gunpowderloot2 = 1;
            PlayerPrefs.SetInt("Gunpowderloot2", Gunpowderloot2);
            Loot[2].SetActive(false);
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Gunpowderloot();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "Gunpowderloot3")
        {
            // This branch pays out the same five sulfur as Gunpowderloot1, but it saves
            // Gunpowderloot3 and hides slot 3.
            GameObject _sulfur1 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur1);
            GameObject _sulfur2 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur2);
            GameObject _sulfur3 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur3);
            GameObject _sulfur4 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur4);
            GameObject _sulfur5 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur5);
            Gunpowderloot3 = 1;
            PlayerPrefs.SetInt("Gunpowderloot3", Gunpowderloot3);
            Loot[3].SetActive(false);
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Sulferloot();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "CaveBarrelloot0")
        {
            // The barrel gives ten items in total: three apples, three bananas and four animal
            // fat.
            GameObject _Apple1 = Instantiate(Apple);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Apple1);
            GameObject _Apple2 = Instantiate(Apple);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Apple2);
            GameObject _Apple3 = Instantiate(Apple);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Apple3);
            
            GameObject _Banana1 = Instantiate(Banana);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Banana1);
            GameObject _Banana2 = Instantiate(Banana);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Banana2);
            GameObject _Banana3 = Instantiate(Banana);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Banana3);

            GameObject _animalfat1 = Instantiate(animalfat);
            inventory.GetComponent<UI_Inventory>().PickupItem(_animalfat1);
            GameObject _animalfat2 = Instantiate(animalfat);
            inventory.GetComponent<UI_Inventory>().PickupItem(_animalfat2);
            GameObject _animalfat3 = Instantiate(animalfat);
            inventory.GetComponent<UI_Inventory>().PickupItem(_animalfat3);
            GameObject _animalfat4 = Instantiate(animalfat);
            inventory.GetComponent<UI_Inventory>().PickupItem(_animalfat4);

            CaveBarrelloot0 = 1;
            PlayerPrefs.SetInt("CaveBarrelloot0", CaveBarrelloot0);
            Loot[4].SetActive(false);
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Barrel0Loot();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "CaveBarrelloot1")
        {
            // The barrel gives fifteen items in total: five gunpowder, five sulfur and five glass
            // bottles.
            GameObject _gunpowder1 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder1);
            GameObject _gunpowder2 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder2);
            GameObject _gunpowder3 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder3);
            GameObject _gunpowder4 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder4);
            GameObject _gunpowder5 = Instantiate(gunpowder);
            inventory.GetComponent<UI_Inventory>().PickupItem(_gunpowder5);

            GameObject _sulfur1 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur1);
            GameObject _sulfur2 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur2);
            GameObject _sulfur3 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur3);
            GameObject _sulfur4 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur4);
            GameObject _sulfur5 = Instantiate(sulfur);
            inventory.GetComponent<UI_Inventory>().PickupItem(_sulfur5);

            GameObject _Glasbottle1 = Instantiate(Glasbottle);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Glasbottle1);
            GameObject _Glasbottle2 = Instantiate(Glasbottle);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Glasbottle2);
            GameObject _Glasbottle3 = Instantiate(Glasbottle);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Glasbottle3);
            GameObject _Glasbottle4 = Instantiate(Glasbottle);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Glasbottle4);
            GameObject _Glasbottle5 = Instantiate(Glasbottle);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Glasbottle5);
            CaveBarrelloot1 = 1;
            PlayerPrefs.SetInt("CaveBarrelloot1", CaveBarrelloot1);
            Loot[5].SetActive(false);
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Barrel1Loot();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "CavePotloot0")
        {
            // Read, add, write and read again: a stored 250 becomes 1250 both on disk and in the
            // field. Int addition is unchecked by default, so a total within 1000 of int.MaxValue
            // wraps to a negative number.
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            CavePotloot0 = 1;
            PlayerPrefs.SetInt("CavePotloot0", CavePotloot0);
            Loot[6].SetActive(false);
            // Looks up an AudioSource on this same GameObject. Only the three coin-giving branches
            // play it.
            GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Potloot0();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "CavePotloot1")
        {
            // Same 1000-coin payout and same Potloot0 message as the other pot, but this branch
            // saves CavePotloot1 and hides slot 7.
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            CavePotloot1 = 1;
            PlayerPrefs.SetInt("CavePotloot1", CavePotloot1);
            Loot[7].SetActive(false);
            GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Potloot0();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "CaveChestloot0")
        {
            // Ten c4 items plus 5000 coins.
            GameObject _c4_1 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_1);
            GameObject _c4_2 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_2);
            GameObject _c4_3 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_3);
            
            GameObject _c4_4 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_4);
            GameObject _c4_5 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_5);
            GameObject _c4_6 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_6);

            GameObject _c4_7 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_7);
            GameObject _c4_8 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_8);
            GameObject _c4_9 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_9);
            GameObject _c4_10 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(_c4_10);
            // The same coin pattern, here with 5000: a stored 1250 becomes 6250.
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 5000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            CaveChestloot0 = 1;
            PlayerPrefs.SetInt("CaveChestloot0", CaveChestloot0);
            Loot[8].SetActive(false);
            GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Chestloot0();    
            LootName = string.Empty;
            Searching = false;
        } else if (LootName == "Crateloot0")
        {
            // The crate gives ten items in total: five water and five fish.
            GameObject _Water1 = Instantiate(Water);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Water1);
            GameObject _Water2 = Instantiate(Water);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Water2);
            GameObject _Water3 = Instantiate(Water);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Water3);
            GameObject _Water4 = Instantiate(Water);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Water4);
            GameObject _Water5 = Instantiate(Water);
            inventory.GetComponent<UI_Inventory>().PickupItem(_Water5);

            GameObject _fish1 = Instantiate(fish);
            inventory.GetComponent<UI_Inventory>().PickupItem(_fish1);
            GameObject _fish2 = Instantiate(fish);
            inventory.GetComponent<UI_Inventory>().PickupItem(_fish2);
            GameObject _fish3 = Instantiate(fish);
            inventory.GetComponent<UI_Inventory>().PickupItem(_fish3);
            GameObject _fish4 = Instantiate(fish);
            inventory.GetComponent<UI_Inventory>().PickupItem(_fish4);
            GameObject _fish5 = Instantiate(fish);
            inventory.GetComponent<UI_Inventory>().PickupItem(_fish5);
            Crateloot0 = 1;
            PlayerPrefs.SetInt("Crateloot0", Crateloot0);
            Loot[9].SetActive(false);
            // This crate branch calls the canvas's Cauldronloot0 message.
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Cauldronloot0();    
            LootName = string.Empty;
            Searching = false;
        }
    }
}
