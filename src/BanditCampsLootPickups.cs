/*
 * Tracks which loot spots in a camp have been searched and keeps them emptied across sessions by
 * storing one PlayerPrefs flag per spot. Start reads every flag and hides the matching Loot
 * entries. Update calls TakeLoot whenever the interaction prompt reads "Search ?" and Searching is
 * true. TakeLoot picks a branch by LootName, gives items or coins, saves the flag, hides the spot,
 * shows a message and then clears LootName and Searching. Within this class LootName and Searching
 * are only ever cleared, never set.
 */
using UnityEngine;
using UnityEngine.UI;

public class BanditCampsLootPickups : MonoBehaviour
{
    /// <summary>
    /// Index layout used by Start and TakeLoot: 0–3 cloth, 4–5 barrels, 6–7 pots, 8 chest, 9
    /// cauldron, 10 campfire, 11 the object shown once the campfire is looted. The array needs at
    /// least 12 entries.
    /// </summary>
    public GameObject[] Loot;
    public bool Searching;
    /// <summary>
    /// Mirrors the saved total under COINS. Start falls back to the current Coins value when no
    /// saved value exists.
    /// </summary>
    public int Coins;

    public const string COINS = "PLAYER_COINS";

    /// <summary>
    /// Each flag is 0 while the spot is unlooted and 1 once it is looted. Each is saved under a
    /// PlayerPrefs key spelled like its field. The LootName values for the cloth spots and the
    /// campfire differ from these keys.
    /// </summary>
    public int Clothloot0;
    public int Clothloot1;
    public int Clothloot2;
    public int Clothloot3;
    public int Barrelloot0;
    public int Barrelloot1;
    public int Potloot0;
    public int Potloot1;
    public int Chestloot0;
    public int Cauldronloot0;
    public int Campfire0;


    /// <summary>
    /// Prefabs that GiveItems clones into the inventory.
    /// </summary>
    public GameObject Cloth;
    public GameObject CookedMeat;
    public GameObject Axe;
    public GameObject Apple;
    public GameObject Banana;
    public GameObject animalfat;
    public GameObject Water;
    public GameObject Glasbottle;
    public GameObject fish;
    public GameObject c4;
    public GameObject gunpowder;
    public GameObject sulfur;


    private Text msgTextInteract;
    private GameObject GameCanvas;
    private GameObject inventory;

    public KeyCode InteractionKey = KeyCode.E;
    /// <summary>
    /// Selects the TakeLoot branch. A value that matches no branch, including empty, gives nothing.
    /// </summary>
    public string LootName = string.Empty;


    // Start is called before the first frame update
    void Start()
    {
        // The objects looked up here must exist when Start runs, or the GetComponent and later
        // calls fail.
        msgTextInteract = GameObject.Find("MsgTextInteract").GetComponent<Text>();
        inventory = GameObject.FindWithTag("UltimateInv");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        // GetInt without a default returns 0 for a missing key, so a fresh save treats every spot
        // as unlooted.
        Clothloot0 = PlayerPrefs.GetInt("Clothloot0");
        Clothloot1 = PlayerPrefs.GetInt("Clothloot1");
        Clothloot2 = PlayerPrefs.GetInt("Clothloot2");
        Clothloot3 = PlayerPrefs.GetInt("Clothloot3");
        Barrelloot0 = PlayerPrefs.GetInt("Barrelloot0");
        Barrelloot1 = PlayerPrefs.GetInt("Barrelloot1");
        Potloot0 = PlayerPrefs.GetInt("Potloot0");
        Potloot1 = PlayerPrefs.GetInt("Potloot1");
        Chestloot0 = PlayerPrefs.GetInt("Chestloot0");
        Cauldronloot0 = PlayerPrefs.GetInt("Cauldronloot0");
        Campfire0 = PlayerPrefs.GetInt("Campfire0");

        // Only a stored 1 hides a spot; any other value leaves it visible.
        if (Clothloot0 == 1)
        {
            Loot[0].SetActive(false);
        }
        if (Clothloot1 == 1)
        {
            Loot[1].SetActive(false);
        }
        if (Clothloot2 == 1)
        {
            Loot[2].SetActive(false);
        }
        if (Clothloot3 == 1)
        {
            Loot[3].SetActive(false);
        }
        if (Barrelloot0 == 1)
        {
            Loot[4].SetActive(false);
        }
        if (Barrelloot1 == 1)
        {
            Loot[5].SetActive(false);
        }
        if (Potloot0 == 1)
        {
            Loot[6].SetActive(false);
        }
        if (Potloot1 == 1)
        {
            Loot[7].SetActive(false);
        }
        if (Chestloot0 == 1)
        {
            Loot[8].SetActive(false);
        }
        if (Cauldronloot0 == 1)
        {
            Loot[9].SetActive(false);
        }
        if (Campfire0 == 1)
        {
            // A looted campfire is swapped for Loot[11], the same swap TakeLoot makes.
            Loot[10].SetActive(false);
            Loot[11].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame. TakeLoot clears Searching only inside a matching branch, so an
        // unmatched LootName leaves this calling TakeLoot each frame while the prompt stays.
        if (msgTextInteract.text == "Search ?" && Searching == true)
        {
            TakeLoot();
        }
    }

    /// <summary>
    /// Instantiates amount copies and passes each one to UI_Inventory.PickupItem. An amount of 0 or
    /// less gives nothing.
    /// </summary>
    void GiveItems(GameObject item, int amount)
    {
        for (int i = 0; i < amount; i++)
        {
            GameObject newItem = Instantiate(item);
            inventory.GetComponent<UI_Inventory>().PickupItem(newItem);
        }
    }

    /// <summary>
    /// Re-reads the saved total before adding, so changes saved elsewhere are kept. For example, a
    /// saved 200 plus 1000 stores 1200.
    /// </summary>
    void AddCoins(int amount)
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        Coins += amount;
        PlayerPrefs.SetInt(COINS, Coins);
        Coins = PlayerPrefs.GetInt(COINS, Coins);
    }

    /// <summary>
    /// Every branch runs in the same order: reward, save the flag, hide the spot, show the message,
    /// clear LootName and Searching. Clearing those last two stops Update from paying out again.
    /// </summary>
    public void TakeLoot()
    {
        if (LootName == "Pickupcloth0")
        {
            GiveItems(Cloth, 5);

            // The flag is saved right away, so the next Start hides this spot.
            Clothloot0 = 1;
            PlayerPrefs.SetInt("Clothloot0", Clothloot0);

            Loot[0].SetActive(false);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().ClothLoot();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Pickupcloth1")
        {
            GiveItems(Cloth, 5);

            Clothloot1 = 1;
            PlayerPrefs.SetInt("Clothloot1", Clothloot1);

            Loot[1].SetActive(false);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().ClothLoot();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Pickupcloth2")
        {
            GiveItems(Cloth, 5);

            Clothloot2 = 1;
            PlayerPrefs.SetInt("Clothloot2", Clothloot2);

            Loot[2].SetActive(false);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().ClothLoot();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Pickupcloth3")
        {
            GiveItems(Cloth, 5);

            Clothloot3 = 1;
            PlayerPrefs.SetInt("Clothloot3", Clothloot3);

            Loot[3].SetActive(false);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().ClothLoot();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Barrelloot0")
        {
            GiveItems(Apple, 3);
            GiveItems(Banana, 3);
            GiveItems(animalfat, 4);

            Barrelloot0 = 1;
            PlayerPrefs.SetInt("Barrelloot0", Barrelloot0);

            Loot[4].SetActive(false);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Barrel0Loot();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Barrelloot1")
        {
            GiveItems(gunpowder, 5);
            GiveItems(sulfur, 5);
            GiveItems(Glasbottle, 5);

            Barrelloot1 = 1;
            PlayerPrefs.SetInt("Barrelloot1", Barrelloot1);

            Loot[5].SetActive(false);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Barrel1Loot();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Potloot0")
        {
            // Pots give coins instead of items. The AudioSource played below must be on this same
            // object.
            AddCoins(1000);

            Potloot0 = 1;
            PlayerPrefs.SetInt("Potloot0", Potloot0);

            Loot[6].SetActive(false);
            GetComponent<AudioSource>().Play();

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Potloot0();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Potloot1")
        {
            AddCoins(1000);

            Potloot1 = 1;
            PlayerPrefs.SetInt("Potloot1", Potloot1);

            Loot[7].SetActive(false);
            GetComponent<AudioSource>().Play();

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Potloot0();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Chestloot0")
        {
            // The chest gives 10 c4 items plus 5000 coins.
            GiveItems(c4, 10);
            AddCoins(5000);

            Chestloot0 = 1;
            PlayerPrefs.SetInt("Chestloot0", Chestloot0);

            Loot[8].SetActive(false);
            GetComponent<AudioSource>().Play();

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Chestloot0();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Cauldronloot0")
        {
            GiveItems(Water, 5);
            GiveItems(fish, 5);

            Cauldronloot0 = 1;
            PlayerPrefs.SetInt("Cauldronloot0", Cauldronloot0);

            Loot[9].SetActive(false);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Cauldronloot0();
            LootName = string.Empty;

            Searching = false;
        }
        else if (LootName == "Campfireloot0")
        {
            GiveItems(CookedMeat, 10);

            Campfire0 = 1;
            PlayerPrefs.SetInt("Campfire0", Campfire0);

            Loot[10].SetActive(false);
            // Mirrors the campfire swap in Start, so the scene looks the same before and after a
            // reload.
            Loot[11].SetActive(true);

            GameCanvas.GetComponent<CraftingAndHealthMsgs>().Campfire0();
            LootName = string.Empty;

            Searching = false;
        }
    }
}
