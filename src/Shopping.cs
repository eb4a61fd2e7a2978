/*
 * Runs an in-game coin shop. The player's coin balance is kept in PlayerPrefs. Time and audio are
 * paused while the shop panel is open, and the player can buy items with coins. Category buttons
 * switch which item panel is visible, and each item's show/Cancel pair toggles its Check and
 * Cancel buttons. Each buy method checks the price, deducts and saves the coins, plays a sound and
 * shows a prompt. Most buy methods then hand new prefab copies to the UI_Inventory component,
 * while the vehicle ones set saved ownership flags instead. Reward-video coins arrive through the
 * adwatched field, which Update polls every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AppAdvisory.Ads;
using UnityEngine.Events;
using UnityEngine.Purchasing;

/// <summary>
/// Coins is an in-memory copy of the value stored under the COINS key. Every method that changes it
/// writes it with PlayerPrefs.SetInt, reads it back and then rewrites CoinsText, so the saved
/// balance, the field and the label are equal after each step. GamePaused is the one switch for
/// pausing: methods only set it, and Update turns it into Time.timeScale and AudioListener.pause on
/// its next run.
/// </summary>
public class Shopping : MonoBehaviour
{

    //Add Coins
    [Header("Coins / Coins UI Text")]
    [Space(10)]
    public int Coins;
    /// <summary>
    /// Label that shows the balance. It is rewritten from Coins after every load, reward and
    /// purchase, and Start writes to it immediately, so it has to be assigned in the inspector
    /// before the scene starts.
    /// </summary>
    public Text CoinsText;
    /// <summary>
    /// Polled by Update every frame. When it equals 1, Update grants the 500-coin reward once and
    /// resets it to 0, so it has to be set to 1 again for the next reward. No method in this class
    /// sets it to 1.
    /// </summary>
    public int adwatched;
    bool finishAd;
 
    //Reward Failed
    [Space(5)]
    [Header("Reward Faled Icons")]
    [Space(10)]
    public GameObject RewardIcon;
    public GameObject FailedIcon;

    //Get Coins
    [Space(10)]
    [Header("Get Coins UI Buttons")]
    [Space(5)]
    public GameObject GetCoins;
    /// <summary>
    /// Confirm and cancel buttons of the get-coins dialog. ConfirmRewardVideo shows both, while
    /// CancelRewardVideo and HideIcons hide both, so the pair is always switched together.
    /// </summary>
    public GameObject GetCoinsConfirmed;
    public GameObject GetCoinsCancel;

    //Open/Close Shop
    [Space(10)]
    [Header("Open / Close Shop Buttons")]
    [Space(5)]

    public GameObject GoAwaySound;
    /// <summary>
    /// CashSound's AudioSource is played after every successful purchase, and GoAwaySound's
    /// (declared just above) from NoCoins when the balance is too low.
    /// GetComponent&lt;AudioSource&gt;() is called on each without a check, so both objects need an
    /// AudioSource component.
    /// </summary>
    public GameObject CashSound;
    /// <summary>
    /// Root of the shop UI, turned on by OpenShopMenu and off by CloseShopMenu. OpenShopBtn is
    /// always set to the opposite state in the same call, so only one of the panel and its open
    /// button is visible.
    /// </summary>
    public GameObject ShopMenu;
    public GameObject OpenShopBtn;
    public GameObject CloseShopBtn;

    //Food UI Categories
    [Space(10)]
    [Header("Food Item Categories")]
    [Space(5)]
    public GameObject FoodItems;
    /// <summary>
    /// Food prefabs. Each food buy method calls Instantiate on one of these and passes the new
    /// copy, not the prefab itself, to UI_Inventory.PickupItem.
    /// </summary>
    public GameObject Banana;
    public GameObject GreenApple;
    public GameObject PurifiedWaterBottle;
    public GameObject FizzyLoca;
    public GameObject TunaFish;

    //Buy / Cancel Food UI Shop Categories
    [Space(10)]
    [Header("Buy / Cancel Buttons")]
    [Space(5)]
    public GameObject BuyBannanaCheck;
    /// <summary>
    /// Every item has a Check and a Cancel button. Its show method turns both on, and its Cancel
    /// method turns both off and clears the prompt text.
    /// </summary>
    public GameObject BuyBannanaCancel;
    public GameObject BuyAppleCheck;
    public GameObject BuyAppleCancel;
    public GameObject BuyWaterCheck;
    public GameObject BuyWaterCancel;
    public GameObject BuyFizzyLocaCheck;
    public GameObject BuyFizzyLocaCancel;
    public GameObject BuyTunaCheck;
    public GameObject BuyTunaCancel;

    //Building UI Categories
    [Space(10)]
    [Header("Building Item Categories")]
    [Space(5)]
    public GameObject BuildingItems;
    /// <summary>
    /// Building material prefabs. Their buy methods create several copies per purchase, 10 planks
    /// or 20 logs, stones or metal, and pick up each copy separately before one UI refresh.
    /// </summary>
    public GameObject WoodPlank;
    public GameObject LogPickup;
    public GameObject Stone;
    public GameObject Metal;

    //Buy / Cancel Building UI Shop Categories
    [Space(10)]
    [Header("Buy / Cancel Buttons")]
    [Space(5)]
    public GameObject BuyWoodPlankCheck;
    public GameObject BuyWoodPlankCancel;
    public GameObject BuyWoodLogCheck;
    public GameObject BuyWoodLogCancel;
    public GameObject BuyStoneCheck;
    public GameObject BuyStoneCancel;
    public GameObject BuyMetalCheck;
    public GameObject BuyMetalCancel;

    //Health Item UI Categories
    [Space(10)]
    [Header("Health Item Categories")]
    [Space(5)]
    public GameObject HealthItems;
    /// <summary>
    /// Health item prefabs, sold singly: the medkit for 250 coins and cloth for 50.
    /// </summary>
    public GameObject Medkit;
    public GameObject Cloth;

    //Buy / Cancel Medkit UI Shop Categories
    [Space(10)]
    [Header("Buy / Cancel Buttons")]
    [Space(5)]
    public GameObject BuyMedKitCheck;
    public GameObject BuyMedKitCancel;
    public GameObject BuyClothCheck;
    public GameObject BuyClothCancel;

    //Special Item UI Categories
    [Space(10)]
    [Header("Special Item Categories")]
    [Space(5)]
    public GameObject SpecialItems;
    /// <summary>
    /// No method here instantiates these vehicle objects. Buying a vehicle only sets and saves the
    /// matching Owns flag below.
    /// </summary>
    public GameObject Truck;
    public GameObject Airplane;
    public GameObject Boat;
    /// <summary>
    /// Ownership flags: 1 after the matching buy method has run, 0 otherwise. Start loads them from
    /// the PlayerPrefs keys OwnsTruck, OwnsAirplane and OwnsBoat, where a missing key reads as 0.
    /// </summary>
    public int OwnsTruck;
    public int OwnsAirplane;
    public int OwnsBoat;

    //Buy / Cancel Special UI Shop Categories
    [Space(10)]
    [Header("Buy / Cancel Buttons")]
    [Space(5)]
    public GameObject BuyTruckCheck;
    public GameObject BuyTruckCancel;
    public GameObject BuyAirplaneCheck;
    public GameObject BuyAirplaneCancel;
    public GameObject BuyBoatCheck;
    public GameObject BuyBoatCancel;


    //Fuel/Ammo UI Categories
    [Space(10)]
    [Header("Ammo /Fuel Item Categories")]
    [Space(5)]
    public GameObject AmmoItems;
    /// <summary>
    /// Ammo and fuel prefabs, each sold singly for 500 coins, one prefab copy per purchase.
    /// </summary>
    public GameObject ShotGunShells;
    public GameObject Fuel;
    public GameObject SniperBullets;
    public GameObject PistolBullets;
    public GameObject SMGBullets;
    public GameObject RevolverBullets;

    //Buy / Cancel Ammo / Fuel UI Selection Categories
    [Space(10)]
    [Header("Buy / Cancel Buttons")]
    [Space(5)]
    public GameObject BuyShotGunShellsCheck;
    public GameObject BuyShotGunShellsCancel;
    public GameObject BuyFuelCheck;
    public GameObject BuyFuelCancel;
    public GameObject BuySniperBulletsCheck;
    public GameObject BuySniperBulletsCancel;
    public GameObject BuyPistolBulletsCheck;
    public GameObject BuyPistolBulletsCancel;
    public GameObject BuySMGBulletsCheck;
    public GameObject BuySMGBulletsCancel;
    public GameObject BuyRevolverBulletsCheck;
    public GameObject BuyRevolverBulletsCancel;


    // Tools UI Categories
    [Space(10)]
    [Header("Tools Weapons Item Categories")]
    [Space(5)]
    public GameObject ToolWeaponsItems;
    /// <summary>
    /// Tool prefabs, each sold singly for 500 coins, one prefab copy per purchase.
    /// </summary>
    public GameObject Hammer;
    public GameObject Axe;
    public GameObject Pickaxe;
    public GameObject FishingRod;


    //Buy / Cancel Tool Weapons UI Selection Categories
    [Space(10)]
    [Header("Buy / Cancel Buttons")]
    [Space(5)]
    public GameObject BuyHammerCheck;
    public GameObject BuyHammerCancel;
    public GameObject BuyAxeCheck;
    public GameObject BuyAxeCancel;
    public GameObject BuyPickaxeCheck;
    public GameObject BuyPickaxeCancel;
    public GameObject BuyFishingRodCheck;
    public GameObject BuyFishingRodCancel;

    // Guns UI Categories
    [Space(10)]
    [Header("Guns Item Categories")]
    [Space(5)]
    public GameObject GunsItems;
    /// <summary>
    /// Gun prefabs, sold singly. The sniper rifle and shotgun cost 4000, the SMG and revolver 3000,
    /// and the pistol 2000.
    /// </summary>
    public GameObject SniperRifle;
    public GameObject Shotgun;
    public GameObject Pistol;
    public GameObject SMG;
    public GameObject Revolver;


    //Buy Guns UI Selection Categories
    [Space(10)]
    [Header("Buy / Cancel Buttons")]
    [Space(5)]
    public GameObject BuySniperRifleCheck;
    public GameObject BuySniperRifleCancel;
    public GameObject BuyShotgunCheck;
    public GameObject BuyShotgunCancel;
    public GameObject BuyPistolCheck;
    public GameObject BuyPistolCancel;
    public GameObject BuySMGCheck;
    public GameObject BuySMGCancel;
    public GameObject BuyRevolverCheck;
    public GameObject BuyRevolverCancel;

    [Space(10)]
    [Header("Player Inventory")]
    [Space(5)]
    
    public bool nospace = false;
    /// <summary>
    /// Object carrying the UI_Inventory component that receives purchased items. Every buy looks
    /// the component up with GetComponent once per pickup and once more for UpdateInventoryUI, so
    /// this object must keep that component for the whole session.
    /// </summary>
    public GameObject UltimateInventoryPro;
    /// <summary>
    /// Prompt line for purchase results, the not-enough-coins message and the inventory-full
    /// message. Category switches, every Cancel method and CloseShopMenu clear it to an empty
    /// string.
    /// </summary>
    public Text GivePlayerItemText;
    public GameObject SpawnPos;
    /// <summary>
    /// Object whose vp_SimpleHUD component is disabled while the shop is open and enabled again
    /// when it closes.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Pause switch read by Update every frame. True forces Time.timeScale to 0 and pauses the
    /// AudioListener, and false forces them back to 1 and unpaused. Because Update rewrites both on
    /// every frame while this component is enabled, a time scale or audio pause set by other code
    /// is overwritten.
    /// </summary>
    public bool GamePaused = false;

    /// <summary>
    /// PlayerPrefs key for the balance. Start, CheckCoins, OpenShopMenu and every coin change read
    /// or write this key. Changing it makes those reads fall back to their defaults instead of the
    /// balance saved under the old key.
    /// </summary>
    public const string COINS = "PLAYER_COINS";
    /// <summary>
    /// Copied from the isShowAds PlayerPrefs key when the shop opens. Only the value 0 shows a
    /// banner, and 0 is also what a missing key returns.
    /// </summary>
    public int isShowAds;
    /// <summary>
    /// Object holding the AdMobScript component. GiveRewardcoins asks it to load the next
    /// reward-based ad after paying out.
    /// </summary>
    public GameObject admob;

    // Use this for initialization
    void Start()
    {
        //Load Coins PlayerPrefs
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        // The load above passes Coins as its default, so with no saved balance the value set in
        // the inspector becomes the starting balance. Once a balance has been saved, the saved
        // value replaces the inspector value on every start.
        CoinsText.text = Coins.ToString();

        //Load the vehicles player has purchased
        OwnsBoat = PlayerPrefs.GetInt("OwnsBoat");
        // GetInt without a default returns 0 for a missing key, so each vehicle (the boat on the
        // line above included) counts as not owned until its buy method has saved 1.
        OwnsAirplane = PlayerPrefs.GetInt("OwnsAirplane");
        OwnsTruck = PlayerPrefs.GetInt("OwnsTruck");
    }

    // Update is called once per frame
    void Update()
    {
        // Update is still called every frame when Time.timeScale is 0, so this pair of checks
        // keeps applying GamePaused while paused. The two conditions exclude each other, so
        // exactly one branch runs per frame.
        if (GamePaused)
        {

            // A time scale of 0 halts scaled time and fixed physics steps. AudioListener.pause
            // pauses audio sources that do not ignore listener pause.
            Time.timeScale = 0.0f;
            AudioListener.pause = true;

        }

        if (!GamePaused)
        {
            // Unpausing writes 1, not a stored earlier value. Any other time scale is therefore
            // replaced every frame while GamePaused is false.
            Time.timeScale = 1.0f;
            AudioListener.pause = false;

        }

        //If Reward Video Watched
        if (adwatched == 1)
        {
            // The reward is granted first and the flag cleared after. If the flag stayed at 1, the
            // next frame would grant another 500 coins.
            GiveRewardcoins();
            adwatched = 0;
        }

        // When the balance is exactly 0 the label is refreshed every frame. Coins is already 0
        // here, so the assignment leaves the value unchanged and only the text is rewritten.
        if (Coins == 0)
        {
            Coins = 0;
            CoinsText.text = Coins.ToString();
        }


        //SPACE CHECKING
        if (nospace == true)
        {
            // While nospace is true, the Check buttons of all food, health and building items and
            // of fuel are forced off every frame, so they stay hidden even right after a show
            // method turns them on. Their Cancel buttons keep whatever state they had. The Check
            // buttons of vehicles, ammo other than fuel, tools and guns are not touched and stay
            // usable.
            BuyWoodPlankCheck.SetActive(false);
            BuyBannanaCheck.SetActive(false);
            BuyAppleCheck.SetActive(false);
            BuyClothCheck.SetActive(false);
            BuyClothCheck.SetActive(false);
            BuyFizzyLocaCheck.SetActive(false);
            BuyFuelCheck.SetActive(false);
            BuyMedKitCheck.SetActive(false);
            BuyTunaCheck.SetActive(false);
            BuyWaterCheck.SetActive(false);
            BuyWoodLogCheck.SetActive(false);
            BuyWoodPlankCheck.SetActive(false);

            BuyStoneCheck.SetActive(false);
            BuyMetalCheck.SetActive(false);
        }


        
}

    /// <summary>
    /// Pays out the rewarded-video prize. It adds 500 coins, saves and redisplays them, shows
    /// RewardIcon and then asks the ad object to load another rewarded ad. For example, a balance
    /// of 120 becomes 620 in the field, in PlayerPrefs and on the label. Update calls it when
    /// adwatched is 1, and every direct call pays out again.
    /// </summary>
    public void GiveRewardcoins()
    {
        Coins += 500;

        //Save Coins
        PlayerPrefs.SetInt(COINS, Coins);

        //Refresh Coins
        Coins = PlayerPrefs.GetInt(COINS, Coins);

        //Update UI
        CoinsText.text = Coins.ToString();

        // The reward icon stays visible until HideIcons runs, which happens on every category
        // switch and in CloseShopMenu.
        RewardIcon.SetActive(true);
        // CheckCoins rereads the key just written, so the balance and label end up as set above.
        CheckCoins();

    // The coins are already saved before this line, so the payout is kept even if loading the next
    // ad goes wrong. The object must carry AdMobScript, which is looked up on every call.
    admob.GetComponent<AdMobScript>().LoadRewardBasedAd();

    }

    /// <summary>
    /// Reloads the balance from PlayerPrefs into Coins and the label. Passing Coins as the default
    /// means a missing key keeps the current in-memory value instead of resetting it to 0.
    /// </summary>
    public void CheckCoins()
    {
        //Load Coins
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

    }

    /// <summary>
    /// Adds 500 coins the same way as GiveRewardcoins but without the reward icon or the ad reload.
    /// Saving and reading back twice gives the same result as doing it once, so one call still adds
    /// exactly 500.
    /// </summary>
    public void TestAddCoins()
    {
        Coins += 500;
        PlayerPrefs.SetInt(COINS, Coins);
        PlayerPrefs.SetInt(COINS, Coins);
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
    }

    //Close Reward Screens
    public void HideIcons()
    {
        // Resets the result icons and the get-coins dialog in one step. Every category switch and
        // CloseShopMenu call this, so no dialog stays open behind another panel.
        RewardIcon.SetActive(false);
        FailedIcon.SetActive(false);

        GetCoinsConfirmed.SetActive(false);
        GetCoinsCancel.SetActive(false);
    }

    //Get Coins UI
    public void ConfirmRewardVideo()
    {
        // Opens the get-coins dialog by showing its confirm and cancel buttons. Nothing in this
        // method plays a video or grants coins.
        GetCoinsConfirmed.SetActive(true);
        GetCoinsCancel.SetActive(true);
    }

    /// <summary>
    /// Closes the get-coins dialog without touching RewardIcon or FailedIcon.
    /// </summary>
    public void CancelRewardVideo()
    {
        GetCoinsConfirmed.SetActive(false);
        GetCoinsCancel.SetActive(false);

    }


    //Food UI
    public void OpenFoodItems()
    {
        // Exactly one of the seven category panels is left active. This one is switched on and the
        // other six off, so panels never overlap, whichever was open before.
        FoodItems.SetActive(true);
        HealthItems.SetActive(false);
        SpecialItems.SetActive(false);
        AmmoItems.SetActive(false);
        BuildingItems.SetActive(false);
        ToolWeaponsItems.SetActive(false);
        GunsItems.SetActive(false);

        // Dialogs and the banana confirm pair are closed before the prompt is cleared, so the new
        // panel starts without a leftover message. Only the banana pair is reset here; other
        // items' Check and Cancel buttons keep their current state.
        HideIcons();
        CancelshowBannanaConfirm();

        GivePlayerItemText.text = string.Empty;
    }

    //Health UI
    public void OpenHealthItems()
    {
        // Same switch as OpenFoodItems, with the health panel as the only active one.
        FoodItems.SetActive(false);
        HealthItems.SetActive(true);
        SpecialItems.SetActive(false);
        AmmoItems.SetActive(false);
        BuildingItems.SetActive(false);
        ToolWeaponsItems.SetActive(false);
        GunsItems.SetActive(false);

        HideIcons();
        CancelshowBannanaConfirm();

        GivePlayerItemText.text = string.Empty;
    }

    //Special UI
    public void OpenSpecialItems()
    {
        // Same switch as OpenFoodItems, with the special (vehicle) panel as the only active one.
        FoodItems.SetActive(false);
        HealthItems.SetActive(false);
        SpecialItems.SetActive(true);
        AmmoItems.SetActive(false);
        BuildingItems.SetActive(false);
        ToolWeaponsItems.SetActive(false);
        GunsItems.SetActive(false);


        HideIcons();
        CancelshowBannanaConfirm();

        GivePlayerItemText.text = string.Empty;
    }

    //Ammo/Fuel UI
    public void OpenAmmoItems()
    {
        // Same switch as OpenFoodItems, with the ammo and fuel panel as the only active one.
        FoodItems.SetActive(false);
        HealthItems.SetActive(false);
        SpecialItems.SetActive(false);
        AmmoItems.SetActive(true);
        BuildingItems.SetActive(false);
        ToolWeaponsItems.SetActive(false);
        GunsItems.SetActive(false);

        HideIcons();
        CancelshowBannanaConfirm();

        GivePlayerItemText.text = string.Empty;

    }

    //Building/Crafting UI
    public void OpenBuildingItems()
    {
        // Same switch as OpenFoodItems, with the building panel as the only active one.
        FoodItems.SetActive(false);
        HealthItems.SetActive(false);
        SpecialItems.SetActive(false);
        AmmoItems.SetActive(false);
        BuildingItems.SetActive(true);
        ToolWeaponsItems.SetActive(false);
        GunsItems.SetActive(false);

        HideIcons();
        CancelshowBannanaConfirm();

        GivePlayerItemText.text = string.Empty;
    }

    //Tools Weapons UI
    public void OpenToolItems()
    {
        // Same switch as OpenFoodItems, with the tools panel as the only active one.
        FoodItems.SetActive(false);
        HealthItems.SetActive(false);
        SpecialItems.SetActive(false);
        AmmoItems.SetActive(false);
        BuildingItems.SetActive(false);
        ToolWeaponsItems.SetActive(true);
        GunsItems.SetActive(false);

        HideIcons();
        CancelshowBannanaConfirm();

        GivePlayerItemText.text = string.Empty;
    }

    //Guns UI
    public void OpenGunsItems()
    {
        // Same switch as OpenFoodItems, with the guns panel as the only active one.
        FoodItems.SetActive(false);
        HealthItems.SetActive(false);
        SpecialItems.SetActive(false);
        AmmoItems.SetActive(false);
        BuildingItems.SetActive(false);
        ToolWeaponsItems.SetActive(false);
        GunsItems.SetActive(true);

        HideIcons();
        CancelshowBannanaConfirm();

        GivePlayerItemText.text = string.Empty;
    }


    //Open Check Icons
    public void showBannanaConfirm()
    {
        // Shows the banana's Check and Cancel buttons. While nospace is true, Update turns the
        // Check button off again on its next run, so only Cancel stays visible.
        BuyBannanaCheck.SetActive(true);
        BuyBannanaCancel.SetActive(true);
    }

    /// <summary>
    /// Hides the banana pair and clears the prompt. Every category switch also calls it, so it must
    /// stay free of side effects beyond these three lines' work.
    /// </summary>
    public void CancelshowBannanaConfirm()
    {
        BuyBannanaCheck.SetActive(false);
        BuyBannanaCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    ////////Purchasing Food
    public void buyBannana()
    {
        // The price check uses >=, so a balance equal to the price is enough: with 50 coins the
        // purchase goes through and leaves 0. With 49 or less nothing is deducted or created, and
        // NoCoins shows the message instead.
        if (Coins >= 50)
        {
            // The steps run in a fixed order: deduct, save, read back and redisplay. This puts
            // PlayerPrefs, Coins and the label at the same value before the sound plays and the
            // item is created.
            Coins -= 50;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Bannana added to inventory";

            //Give Item
            GameObject item = Instantiate(Banana);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

        }
        else
        {
            // The else path leaves Coins, PlayerPrefs and the inventory untouched.
            NoCoins();
        }
    }


    //Open Check Icons
    public void showAppleConfirm()
    {
        // Same Check/Cancel pattern as the banana. Update also hides this Check button while
        // nospace is true.
        BuyAppleCheck.SetActive(true);
        BuyAppleCancel.SetActive(true);
    }

    public void CancelshowAppleConfirm()
    {
        BuyAppleCheck.SetActive(false);
        BuyAppleCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    ////////Purchasing Food
    public void buyApple()
    {
        // The green apple costs 50, by the same rule as the banana: a balance of exactly 50 buys
        // one and leaves 0.
        if (Coins >= 50)
        {
            Coins -= 50;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Green apple added to inventory";

            //Give Item
            GameObject item = Instantiate(GreenApple);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showWaterConfirm()
    {
        // Same Check/Cancel pattern. Update hides the water Check button while nospace is true.
        BuyWaterCheck.SetActive(true);
        BuyWaterCancel.SetActive(true);
    }

    public void CancelshowWaterConfirm()
    {
        BuyWaterCheck.SetActive(false);
        BuyWaterCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    ////////Purchasing Food
    public void buyWater()
    {
        // Water costs 100. For example, 130 coins buys one bottle and leaves 30, while 99 coins
        // goes to NoCoins and nothing is created.
        if (Coins >= 100)
        {
            Coins -= 100;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Bottle of Water added to inventory";

            //Give Item
            GameObject item = Instantiate(PurifiedWaterBottle);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showFizzyLocaConfirm()
    {
        BuyFizzyLocaCheck.SetActive(true);
        BuyFizzyLocaCancel.SetActive(true);
    }

    public void CancelshowFizzyLocaConfirm()
    {
        BuyFizzyLocaCheck.SetActive(false);
        BuyFizzyLocaCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    ////////Purchasing Food
    public void buyFizzyLoca()
    {
        // Fizzy Loca costs 150. Each successful purchase creates exactly one copy of the prefab
        // and picks it up.
        if (Coins >= 150)
        {
            Coins -= 150;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Fizzy Loca added to inventory";

            //Give Item
            GameObject item = Instantiate(FizzyLoca);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showTunaConfirm()
    {
        BuyTunaCheck.SetActive(true);
        BuyTunaCancel.SetActive(true);
    }

    public void CancelshowTunaConfirm()
    {
        BuyTunaCheck.SetActive(false);
        BuyTunaCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    ////////Purchasing Food
    public void buyTuna()
    {
        // Tuna costs 250. The inventory UI is refreshed once after the single pickup.
        if (Coins >= 250)
        {
            Coins -= 250;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Tin of Tuna fish added to inventory";

            //Give Item
            GameObject item = Instantiate(TunaFish);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    ////////////Health
    //Open Check Icons
    public void showMedKitConfirm()
    {
        BuyMedKitCheck.SetActive(true);
        BuyMedKitCancel.SetActive(true);
    }

    public void CancelshowMedKitConfirm()
    {
        BuyMedKitCheck.SetActive(false);
        BuyMedKitCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    ////////Purchasing Item
    public void buyMedKit()
    {
        // The medkit costs 250 and follows the same deduct, save, sound, prompt and pickup
        // sequence as the food items.
        if (Coins >= 250)
        {
            Coins -= 250;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / MedKit added to inventory";

            //Give Item
            GameObject item = Instantiate(Medkit);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showClothConfirm()
    {
        // Same Check/Cancel pattern. Update forces this Check button off while nospace is true.
        BuyClothCheck.SetActive(true);
        BuyClothCancel.SetActive(true);
    }

    public void CancelshowClothConfirm()
    {
        BuyClothCheck.SetActive(false);
        BuyClothCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyCloth()
    {
        // Cloth costs 50. A balance of 75 buys one and leaves 25.
        if (Coins >= 50)
        {
            Coins -= 50;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Cloth added to inventory";

            //Give Item
            GameObject item = Instantiate(Cloth);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showTruckConfirm()
    {
        BuyTruckCheck.SetActive(true);
        BuyTruckCancel.SetActive(true);
    }

    public void CancelshowTruckConfirm()
    {
        BuyTruckCheck.SetActive(false);
        BuyTruckCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyTruck()
    {
        // The truck costs 2500 and creates no inventory item. OwnsTruck is not read before
        // charging, so buying it again deducts another 2500 and leaves the flag at 1.
        if (Coins >= 2500)
        {
            Coins -= 2500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / You Now Own The Truck";

            // The flag is set in memory and saved under the same key Start reads, so ownership is
            // restored after the scene reloads.
            OwnsTruck = 1;

            PlayerPrefs.SetInt("OwnsTruck", OwnsTruck);
            OwnsTruck = PlayerPrefs.GetInt("OwnsTruck");
        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showAirplaneConfirm()
    {
        BuyAirplaneCheck.SetActive(true);
        BuyAirplaneCancel.SetActive(true);
    }

    public void CancelshowAirplaneConfirm()
    {
        BuyAirplaneCheck.SetActive(false);
        BuyAirplaneCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyAirplane()
    {
        // The airplane costs 6000. For example, 6500 coins buys it and leaves 500. Like the truck,
        // it creates no item and the flag is not read before charging.
        if (Coins >= 6000)
        {
            Coins -= 6000;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / You Now Own The Airplane";

            // Saved under the key Start loads, so ownership of the airplane is restored after the
            // scene reloads.
            OwnsAirplane = 1;

            PlayerPrefs.SetInt("OwnsAirplane", OwnsAirplane);
            OwnsAirplane = PlayerPrefs.GetInt("OwnsAirplane");
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showBoatConfirm()
    {
        BuyBoatCheck.SetActive(true);
        BuyBoatCancel.SetActive(true);
    }

    public void CancelshowBoatConfirm()
    {
        BuyBoatCheck.SetActive(false);
        BuyBoatCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyBoat()
    {
        // The boat costs 1500, creates no inventory item and charges again on a repeat purchase,
        // the same as the truck.
        if (Coins >= 1500)
        {
            Coins -= 1500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / You Now Own The Boat";


            // Saved under the key Start loads, so ownership of the boat is restored after the
            // scene reloads.
            OwnsBoat = 1;

            PlayerPrefs.SetInt("OwnsBoat", OwnsBoat);
            OwnsBoat = PlayerPrefs.GetInt("OwnsBoat");
        }
        else
        {
            NoCoins();
        }
    }



    //////////Guns and Ammo
    //Open Check Icons
    public void showShotGunAmmoConfirm()
    {
        BuyShotGunShellsCheck.SetActive(true);
        BuyShotGunShellsCancel.SetActive(true);
    }

    public void CancelshowShotGunAmmoConfirm()
    {
        BuyShotGunShellsCheck.SetActive(false);
        BuyShotGunShellsCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    /////////Purchasing Item
    public void buyShotGunShells()
    {
        // Shotgun shells cost 500, with one prefab copy picked up per purchase. Update does not
        // hide this Check button when nospace is true.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Added Shotgun Shells";

            //Give Item
            GameObject item = Instantiate(ShotGunShells);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showSniperAmmoConfirm()
    {
        BuySniperBulletsCheck.SetActive(true);
        BuySniperBulletsCancel.SetActive(true);
    }

    public void CancelshowSniperAmmoConfirm()
    {
        BuySniperBulletsCheck.SetActive(false);
        BuySniperBulletsCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    /////////Purchasing Item
    public void buySniperBullets()
    {
        // Sniper bullets cost 500, with one prefab copy picked up per purchase.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Added Sniper Bullets";

            //Give Item
            GameObject item = Instantiate(SniperBullets);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showPistolAmmoConfirm()
    {
        BuyPistolBulletsCheck.SetActive(true);
        BuyPistolBulletsCancel.SetActive(true);
    }

    public void CancelshowPistolAmmoConfirm()
    {
        BuyPistolBulletsCheck.SetActive(false);
        BuyPistolBulletsCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyPistolBullets()
    {
        // Pistol bullets cost 500, with one prefab copy picked up per purchase.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Added Pistol Bullets";
            //Give Item
            GameObject item = Instantiate(PistolBullets);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showSMGAmmoConfirm()
    {
        BuySMGBulletsCheck.SetActive(true);
        BuySMGBulletsCancel.SetActive(true);
    }

    public void CancelshowSMGAmmoConfirm()
    {
        BuySMGBulletsCheck.SetActive(false);
        BuySMGBulletsCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buySMGBullets()
    {
        // SMG bullets cost 500, with one prefab copy picked up per purchase.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Added SMG Bullets";

            //Give Item
            GameObject item = Instantiate(SMGBullets);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showRevolverAmmoConfirm()
    {
        BuyRevolverBulletsCheck.SetActive(true);
        BuyRevolverBulletsCancel.SetActive(true);
    }

    public void CancelshowRevolverAmmoConfirm()
    {
        BuyRevolverBulletsCheck.SetActive(false);
        BuyRevolverBulletsCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyRevolverBullets()
    {
        // Revolver bullets cost 500, with one prefab copy picked up per purchase.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Added Revolver Bullets";

            //Give Item
            GameObject item = Instantiate(RevolverBullets);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showFuelConfirm()
    {
        BuyFuelCheck.SetActive(true);
        BuyFuelCancel.SetActive(true);
    }

    public void CancelshowFuelConfirm()
    {
        BuyFuelCheck.SetActive(false);
        BuyFuelCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyFuel()
    {
        // Fuel costs 500. Fuel's Check button is the only one in the ammo panel that Update hides
        // while nospace is true.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Fuel added to inventory";

            //Give Item
            GameObject item = Instantiate(Fuel);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showWoodPlankConfirm()
    {
        // When nospace is true, the full-inventory message is shown, but both buttons are still
        // switched on below. Update then turns the Check button off on its next run, so only
        // Cancel and the message remain.
        if(nospace == true)
        {
            GivePlayerItemText.text = "Sorry your inventory is full!";
        }

        BuyWoodPlankCheck.SetActive(true);
        BuyWoodPlankCancel.SetActive(true);
    }

    public void CancelsWoodPlankConfirm()
    {
        BuyWoodPlankCheck.SetActive(false);
        BuyWoodPlankCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyWoodPlank()
    {
        // Wood planks cost 250 for a bundle of ten. The prefab is instantiated and picked up ten
        // times, from item through item9, matching the count in the prompt.
        if (Coins >= 250)
        {
            Coins -= 250;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / 10 x Wood Planks added to inventory";

            //Give Item
            GameObject item = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Each copy is a separate object passed to PickupItem in turn. Adding or removing one
            // of these blocks changes the bundle size, and the prompt text above then no longer
            // matches.
            GameObject item1 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item1);

            GameObject item2 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item2);

            GameObject item3 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item3);

            GameObject item4 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item4);

            GameObject item5 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item5);

            GameObject item6 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item6);

            GameObject item7 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item7);

            GameObject item8 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item8);

            // This is the tenth and last plank. The inventory UI below is refreshed once, after
            // all ten pickups.
            GameObject item9 = Instantiate(WoodPlank);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item9);


            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showWoodLogConfirm()
    {
        BuyWoodLogCheck.SetActive(true);
        BuyWoodLogCancel.SetActive(true);
    }

    /// <summary>
    /// Hides the wood log pair and clears the prompt, as every Cancel method does.
    /// </summary>
    public void CancelsWoodLogkConfirm()
    {
        BuyWoodLogCheck.SetActive(false);
        BuyWoodLogCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyWoodLog()
    {
        // Wood logs cost 500 for twenty copies of LogPickup, from item through item19, each picked
        // up separately. For example, a balance of 600 ends at 100 after one bundle.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / 20 x Wood Logs added to inventory";

            //Give Item
            GameObject item = Instantiate(LogPickup);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Same pickup step as the first copy, repeated for item1 to item19 without comments.
            GameObject item1 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item1);

            GameObject item2 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item2);

            GameObject item3 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item3);

            GameObject item4 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item4);

            GameObject item5 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item5);

            GameObject item6 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item6);

            GameObject item7 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item7);

            GameObject item8 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item8);

            GameObject item9 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item9);

            GameObject item10 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item10);

            GameObject item11 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item11);

            GameObject item12 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item12);

            GameObject item13 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item13);

            GameObject item14 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item14);

            GameObject item15 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item15);

            GameObject item16 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item16);

            GameObject item17 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item17);

            GameObject item18 = Instantiate(LogPickup);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item18);

            GameObject item19 = Instantiate(LogPickup);
            // This is the twentieth copy. The UI refresh below runs once for the whole bundle.
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item19);
            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showStoneConfirm()
    {
        BuyStoneCheck.SetActive(true);
        BuyStoneCancel.SetActive(true);
    }

    public void CancelsStoneConfirm()
    {
        BuyStoneCheck.SetActive(false);
        BuyStoneCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buystone()
    {
        // Stone costs 500 for twenty copies. The method follows the same sequence as buyWoodLog
        // and the same price check, so a balance of exactly 500 buys one bundle and leaves 0.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / 20 x Stone added to inventory";

            //Give Item
            GameObject item = Instantiate(Stone);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Copies item1 to item19 follow the first one, giving twenty pickups in total.
            GameObject item1 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item1);

            GameObject item2 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item2);

            GameObject item3 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item3);

            GameObject item4 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item4);

            GameObject item5 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item5);

            GameObject item6 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item6);

            GameObject item7 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item7);
            GameObject item8 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item8);

            GameObject item9 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item9);

            GameObject item10 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item10);

            GameObject item11 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item11);

            GameObject item12 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item12);

            GameObject item13 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item13);

            GameObject item14 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item14);

            GameObject item15 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item15);

            GameObject item16 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item16);

            GameObject item17 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item17);

            GameObject item18 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item18);

            GameObject item19 = Instantiate(Stone);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item19);
            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showMetalConfirm()
    {
        BuyMetalCheck.SetActive(true);
        BuyMetalCancel.SetActive(true);
    }

    public void CancelsMetalConfirm()
    {
        BuyMetalCheck.SetActive(false);
        BuyMetalCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyMetal()
    {
        // Metal costs 500 for twenty copies, following the same sequence as stone and logs.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / 20 x Metal added to inventory";

            //Give Item
            GameObject item = Instantiate(Metal);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Copies item1 to item19 follow the first one, giving twenty pickups before the single
            // UI refresh.
            GameObject item1 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item1);

            GameObject item2 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item2);

            GameObject item3 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item3);

            GameObject item4 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item4);

            GameObject item5 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item5);

            GameObject item6 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item6);

            GameObject item7 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item7);

            GameObject item8 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item8);

            GameObject item9 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item9);

            GameObject item10 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item10);

            GameObject item11 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item11);

            GameObject item12 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item12);

            GameObject item13 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item13);

            GameObject item14 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item14);

            GameObject item15 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item15);

            GameObject item16 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item16);

            GameObject item17 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item17);

            GameObject item18 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item18);

            GameObject item19 = Instantiate(Metal);
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item19);
            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    /////////////////////////Tools

    //Open Check Icons
    public void showHammerConfirm()
    {
        BuyHammerCheck.SetActive(true);
        BuyHammerCancel.SetActive(true);
    }

    public void CancelsHammerConfirm()
    {
        BuyHammerCheck.SetActive(false);
        BuyHammerCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyHammer()
    {
        // The hammer costs 500, with one prefab copy per purchase. Update never hides the tool
        // Check buttons.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Bulders Hammer added to inventory";

            //Give Item
            GameObject item = Instantiate(Hammer);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showAxeConfirm()
    {
        BuyAxeCheck.SetActive(true);
        BuyAxeCancel.SetActive(true);
    }

    public void CancelsAxeConfirm()
    {
        BuyAxeCheck.SetActive(false);
        BuyAxeCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyAxe()
    {
        // The axe costs 500, with one prefab copy per purchase.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Axe added to inventory";

            //Give Item
            GameObject item = Instantiate(Axe);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showPickaxeConfirm()
    {
        BuyPickaxeCheck.SetActive(true);
        BuyPickaxeCancel.SetActive(true);
    }

    public void CancelsPickaxeConfirm()
    {
        BuyPickaxeCheck.SetActive(false);
        BuyPickaxeCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyPickaxe()
    {
        // The pickaxe costs 500, with one prefab copy per purchase.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Pickaxe added to inventory";

            //Give Item
            GameObject item = Instantiate(Pickaxe);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showFishingRodConfirm()
    {
        BuyFishingRodCheck.SetActive(true);
        BuyFishingRodCancel.SetActive(true);
    }

    public void CancelsFishingRodConfirm()
    {
        BuyFishingRodCheck.SetActive(false);
        BuyFishingRodCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyFishingRod()
    {
        // The fishing rod costs 500, with one prefab copy per purchase, as the prompt's count of 1
        // states.
        if (Coins >= 500)
        {
            Coins -= 500;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / 1 x FishingRod added to inventory";
            //Give Item
            GameObject item = Instantiate(FishingRod);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    ////////////////Guns
    //Open Check Icons
    public void showSniperRifleConfirm()
    {
        BuySniperRifleCheck.SetActive(true);
        BuySniperRifleCancel.SetActive(true);
    }

    public void CancelsSniperRifleConfirm()
    {
        BuySniperRifleCheck.SetActive(false);
        BuySniperRifleCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buySniperRifle()
    {
        // The sniper rifle costs 4000. For example, 4200 coins buys it and leaves 200, while 3999
        // goes to NoCoins.
        if (Coins >= 4000)
        {
            Coins -= 4000;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Sniper Rifle added to inventory";

            //Give Item
            GameObject item = Instantiate(SniperRifle);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showShotgunConfirm()
    {
        BuyShotgunCheck.SetActive(true);
        BuyShotgunCancel.SetActive(true);
    }

    public void CancelsShotgunConfirm()
    {
        BuyShotgunCheck.SetActive(false);
        BuyShotgunCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyShotgun()
    {
        // The shotgun costs 4000, the same price and sequence as the sniper rifle.
        if (Coins >= 4000)
        {
            Coins -= 4000;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Shotgun added to inventory";

            //Give Item
            GameObject item = Instantiate(Shotgun);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showPistolConfirm()
    {
        BuyPistolCheck.SetActive(true);
        BuyPistolCancel.SetActive(true);
    }

    public void CancelsPistolConfirm()
    {
        BuyPistolCheck.SetActive(false);
        BuyPistolCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyPistol()
    {
        // The pistol costs 2000, the cheapest gun. A balance of 2000 buys it and leaves 0.
        if (Coins >= 2000)
        {
            Coins -= 2000;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Pistol added to inventory";

            //Give Item
            GameObject item = Instantiate(Pistol);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }


    //Open Check Icons
    public void showSMGConfirm()
    {
        BuySMGCheck.SetActive(true);
        BuySMGCancel.SetActive(true);
    }

    public void CancelsSMGConfirm()
    {
        BuySMGCheck.SetActive(false);
        BuySMGCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buySMG()
    {
        // The SMG costs 3000, with one prefab copy per purchase.
        if (Coins >= 3000)
        {
            Coins -= 3000;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / SMG added to inventory";

            //Give Item
            GameObject item = Instantiate(SMG);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //Open Check Icons
    public void showRevolverConfirm()
    {
        BuyRevolverCheck.SetActive(true);
        BuyRevolverCancel.SetActive(true);
    }

    public void CancelsRevolverConfirm()
    {
        BuyRevolverCheck.SetActive(false);
        BuyRevolverCancel.SetActive(false);

        GivePlayerItemText.text = string.Empty;
    }


    //////////Purchasing Item
    public void buyRevolver()
    {
        // The revolver costs 3000, with one prefab copy per purchase.
        if (Coins >= 3000)
        {
            Coins -= 3000;

            //Save Coins
            PlayerPrefs.SetInt(COINS, Coins);

            //Refresh Coins
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            //Update UI
            CoinsText.text = Coins.ToString();

            //Play Sound of Coins detucting
            CashSound.GetComponent<AudioSource>().Play();

            //Display Prompt Text

            GivePlayerItemText.text = "Thank You / Revolver added to inventory";

            //Give Item
            GameObject item = Instantiate(Revolver);

            // Add item to inventory
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(item);

            // Update inventory UI
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            NoCoins();
        }
    }

    //No Coins
    public void NoCoins()
    {
        // This is the shared failure path of every buy method. It shows the message and plays
        // GoAwaySound, and changes neither the balance nor the inventory.
        GivePlayerItemText.text = "You Dont Have Enough Coins";

        GoAwaySound.GetComponent<AudioSource>().Play();
    }



    //Open and Close Shop Menu
    public void OpenShopMenu()
    {
        // Opens the shop. The player's HUD component is disabled first, then the panel is shown
        // and GamePaused is set, which Update turns into a time scale of 0 on its next run.
        player.GetComponent<vp_SimpleHUD>().enabled = false;

        ShopMenu.SetActive(true);
        OpenShopBtn.SetActive(false);
        GamePaused = true;

        // The balance is reloaded from PlayerPrefs on every open, so values saved while the shop
        // was closed appear on the label.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        // GetInt without a default reads 0 for a missing key, so a banner is shown unless the key
        // has been saved with a nonzero value.
        isShowAds = PlayerPrefs.GetInt("isShowAds");

        if(isShowAds == 0)
        {
            AdsManager.instance.ShowBanner();
        }

    }

    /// <summary>
    /// Closes the shop in the reverse order of OpenShopMenu. Dialogs and the prompt are cleared,
    /// the open button returns and the panel is hidden. GamePaused is cleared so Update restores a
    /// time scale of 1, and the HUD is enabled again.
    /// </summary>
    public void CloseShopMenu()
    {
        HideIcons();
        GivePlayerItemText.text = string.Empty;

        OpenShopBtn.SetActive(true);
        ShopMenu.SetActive(false);
        GamePaused = false;

        // The player object must still carry vp_SimpleHUD here, since GetComponent is called again
        // without a check.
        player.GetComponent<vp_SimpleHUD>().enabled = true;

    }

}
