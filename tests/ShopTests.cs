/*
 * Tests the coin shop, the rewarded-video scripts and the in-app store against the coin balance
 * saved in PlayerPrefs under PLAYER_COINS. Shop builds a Shopping component whose goods fields are
 * filled by reflection with numbered items. OpenShop then enables it, runs one frame and opens the
 * menu. A buy compares the balance with the price, then takes the coins and either adds goods to
 * the inventory or writes an ownership key. Video and store tests attach their script next to a
 * shop, trigger a reward or a purchase, and check that the saved balance and every coin text
 * agree. Printed captures log output to show which ads and purchase messages appeared.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static Scene;

/// <summary>
/// The coin shop, the rewarded videos that pay into it and the in-app purchases.
/// </summary>
public class ShopTests : GameTest
{
    // The goods on sale, as the Shopping fields name their prefabs; a good's item id is its place here + 1.
    static readonly string[] Goods =
    {
        "Banana", "GreenApple", "PurifiedWaterBottle", "FizzyLoca", "TunaFish", "Medkit", "Cloth",
        "ShotGunShells", "Fuel", "SniperBullets", "PistolBullets", "SMGBullets", "RevolverBullets",
        "WoodPlank", "LogPickup", "Stone", "Metal", "Hammer", "Axe", "Pickaxe", "FishingRod",
        "SniperRifle", "Shotgun", "Pistol", "SMG", "Revolver",
    };

    // The shop as the scene holds it, switched off until NewOpenCloseShop opens it, with the coins saved.
    static Shopping Shop(int coins)
    {
        // The balance is saved before the shop is made, so the first coin text already shows it,
        // for example 2550.
        PlayerPrefs.SetInt("PLAYER_COINS", coins);
        Shopping shop = Make<Shopping>("Shop");
        // The shop starts disabled so its start-up waits for NewOpenCloseShop.openshop or OpenShop
        // to enable it.
        shop.enabled = false;
        for (int i = 0; i < Goods.Length; i++)
            typeof(Shopping).GetField(Goods[i]).SetValue(shop, Item(Goods[i], i + 1));
        // Bought goods are counted in this inventory.
        shop.UltimateInventoryPro = Make<UI_Inventory>("UltimateInventoryPro").gameObject;
        shop.CashSound = Make<AudioSource>("CashSound").gameObject;
        shop.GoAwaySound = Make<AudioSource>("GoAwaySound").gameObject;
        shop.player = Make<vp_SimpleHUD>("PlayerHUD").gameObject;
        Wire(shop);
        // The menu and reward icon come from Wire, so they are hidden only after it.
        shop.ShopMenu.SetActive(false);
        shop.RewardIcon.SetActive(false);
        return shop;
    }

    static Shopping OpenShop(int coins)
    {
        // Enabling the shop and ticking one frame runs its start-up before the menu opens. Every
        // buy test starts from this open state.
        Shopping shop = Shop(coins);
        shop.enabled = true;
        PlayerLoop.Tick(0.02f);
        shop.OpenShopMenu();
        return shop;
    }

    static int Coins => PlayerPrefs.GetInt("PLAYER_COINS");

    static int Held(Shopping shop, string good)
    {
        // Converts the good's name back to its item id; a name missing from Goods gives index -1
        // and so id 0.
        return shop.UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(Array.IndexOf(Goods, good) + 1);
    }

    static Collider Visitor(string tag)
    {
        GameObject visitor = Make(tag);
        visitor.tag = tag;
        return visitor.AddComponent<BoxCollider>();
    }


    // ---- The coin shop

    [Fact]
    public void TheOpenShopStopsTimeAndItsBuyButtonsTakeThePriceAndGiveTheGoods()
    {
        // 2550 coins cover the 2500 truck and then the 50 banana, leaving exactly 0.
        Shopping shop = Shop(2550);
        NewOpenCloseShop keeper = Make<NewOpenCloseShop>("ShopKeeper");
        keeper.shop = shop.gameObject;
        keeper.openshop();
        PlayerLoop.Tick(0.02f);
        Assert.Equal("2550", shop.CoinsText.text);
        Assert.False(AudioListener.pause);

        shop.OpenShopMenu();
        PlayerLoop.Tick(0.02f);
        // With the menu open, Time.time does not move across a full second of frames, and audio is
        // paused.
        float time = Time.time;
        PlayerLoop.Run(1f);
        Assert.Equal(time, Time.time);
        Assert.True(AudioListener.pause);
        Assert.True(shop.ShopMenu.activeSelf);
        Assert.False(shop.player.GetComponent<vp_SimpleHUD>().enabled);

        shop.OpenSpecialItems();
        shop.showTruckConfirm();
        shop.buyTruck();
        Assert.Equal("50", shop.CoinsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("OwnsTruck"));
        Assert.Equal("Thank You / You Now Own The Truck", shop.GivePlayerItemText.text);

        shop.OpenFoodItems();
        shop.showBannanaConfirm();
        shop.buyBannana();
        Assert.Equal("0", shop.CoinsText.text);
        Assert.Equal(1, Held(shop, "Banana"));
        Assert.Equal("Thank You / Bannana added to inventory", shop.GivePlayerItemText.text);

        // Closing restores timeScale 1 and the HUD, and closeshop then switches the shop component
        // off again.
        shop.CloseShopMenu();
        PlayerLoop.Tick(0.02f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(shop.ShopMenu.activeSelf);
        Assert.True(shop.player.GetComponent<vp_SimpleHUD>().enabled);
        keeper.closeshop();
        Assert.False(shop.enabled);
    }

    [Theory]
    [InlineData("buyBannana", "Banana", 50, 1)]
    [InlineData("buyApple", "GreenApple", 50, 1)]
    [InlineData("buyWater", "PurifiedWaterBottle", 100, 1)]
    [InlineData("buyFizzyLoca", "FizzyLoca", 150, 1)]
    [InlineData("buyTuna", "TunaFish", 250, 1)]
    [InlineData("buyMedKit", "Medkit", 250, 1)]
    [InlineData("buyCloth", "Cloth", 50, 1)]
    [InlineData("buyShotGunShells", "ShotGunShells", 500, 1)]
    [InlineData("buySniperBullets", "SniperBullets", 500, 1)]
    [InlineData("buyPistolBullets", "PistolBullets", 500, 1)]
    [InlineData("buySMGBullets", "SMGBullets", 500, 1)]
    [InlineData("buyRevolverBullets", "RevolverBullets", 500, 1)]
    [InlineData("buyFuel", "Fuel", 500, 1)]
    [InlineData("buyWoodPlank", "WoodPlank", 250, 10)]
    [InlineData("buyWoodLog", "LogPickup", 500, 20)]
    [InlineData("buystone", "Stone", 500, 20)]
    [InlineData("buyMetal", "Metal", 500, 20)]
    [InlineData("buyHammer", "Hammer", 500, 1)]
    [InlineData("buyAxe", "Axe", 500, 1)]
    [InlineData("buyPickaxe", "Pickaxe", 500, 1)]
    [InlineData("buyFishingRod", "FishingRod", 500, 1)]
    [InlineData("buySniperRifle", "SniperRifle", 4000, 1)]
    [InlineData("buyShotgun", "Shotgun", 4000, 1)]
    [InlineData("buyPistol", "Pistol", 2000, 1)]
    [InlineData("buySMG", "SMG", 3000, 1)]
    [InlineData("buyRevolver", "Revolver", 3000, 1)]
    public void EachBuyButtonTakesItsPriceAndGivesItsGoodsButNotForLess(string buy, string good, int price, int count)
    {
        // One coin short, the buy is refused with a message, the balance is unchanged and nothing
        // is held.
        Shopping shop = OpenShop(price - 1);
        shop.SendMessage(buy);
        Assert.Equal("You Dont Have Enough Coins", shop.GivePlayerItemText.text);
        Assert.Equal(price - 1, Coins);
        Assert.Equal(0, Held(shop, good));

        // The saved balance is rewritten and CheckCoins is called before the second attempt. With
        // exactly the price the balance falls to 0 and the goods arrive: 10 planks, or 20 logs,
        // stone or metal, otherwise 1.
        PlayerPrefs.SetInt("PLAYER_COINS", price);
        shop.CheckCoins();
        shop.SendMessage(buy);
        Assert.Equal("0", shop.CoinsText.text);
        Assert.Equal(0, Coins);
        Assert.Equal(count, Held(shop, good));
        Assert.StartsWith("Thank You / ", shop.GivePlayerItemText.text);
    }

    [Theory]
    [InlineData("buyTruck", "OwnsTruck", 2500)]
    [InlineData("buyBoat", "OwnsBoat", 1500)]
    [InlineData("buyAirplane", "OwnsAirplane", 6000)]
    public void EachVehicleButtonTakesItsPriceAndGivesItsOwnershipButNotForLess(string buy, string owns, int price)
    {
        // A refused vehicle plays the go-away sound and writes no ownership key.
        Shopping shop = OpenShop(price - 1);
        shop.SendMessage(buy);
        Assert.True(shop.GoAwaySound.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(price - 1, Coins);
        Assert.False(PlayerPrefs.HasKey(owns));

        PlayerPrefs.SetInt("PLAYER_COINS", price);
        shop.CheckCoins();
        shop.SendMessage(buy);
        Assert.Equal(0, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt(owns));
    }

    [Fact]
    public void EachCategoryButtonShowsItsItemsOnly()
    {
        Shopping shop = OpenShop(5000);
        string[] categories = { "Food", "Health", "Special", "Ammo", "Building", "Tool", "Guns" };
        foreach (string category in categories)
        {
            // Buying a banana first leaves a thank-you text, which opening a category is expected
            // to clear to empty.
            shop.buyBannana();
            shop.SendMessage("Open" + category + "Items");
            foreach (string other in categories)
                Assert.Equal(other == category, ((GameObject)typeof(Shopping).GetField(other == "Tool" ? "ToolWeaponsItems" : other + "Items").GetValue(shop)).activeSelf);
            Assert.Equal("", shop.GivePlayerItemText.text);
        }
    }

    [Fact]
    public void TheShopTriggerTellsTheShopKeeperWhileThePlayerIsInside()
    {
        NewOpenCloseShop keeper = Make<NewOpenCloseShop>("ShopKeeper");
        isplayershoppingtrigger door = Make<isplayershoppingtrigger>("ShopDoor");
        door.gameObject.AddComponent<BoxCollider>();
        door.Shop = keeper.gameObject;
        PlayerLoop.Tick(0.02f);

        // Only a collider tagged Player sets playerinshop; a Boat leaves it false, and leaving the
        // trigger clears it.
        door.SendMessage("OnTriggerEnter", Visitor("Boat"));
        Assert.False(keeper.playerinshop);
        Collider player = Visitor("Player");
        door.SendMessage("OnTriggerEnter", player);
        Assert.True(keeper.playerinshop);
        door.SendMessage("OnTriggerExit", player);
        Assert.False(keeper.playerinshop);
    }

    // The shop building's door: the player walks up, presses Enter or Exit, and is moved after the fade.
    static EnterShop ShopDoor()
    {
        // The player starts at the origin, with the inside point at (50,0,50) and the outside
        // point at (0,0,10), so a position check shows whether the move has happened.
        EnterShop door = Make<EnterShop>("ShopEntrance");
        door.gameObject.AddComponent<BoxCollider>();
        door.Player = Visitor("Player").gameObject;
        door.Inshop = Make<AudioSource>("Inshop").gameObject;
        door.Outshop = Make<AudioSource>("Outshop").gameObject;
        Wire(door);
        door.Inshop.SetActive(false);
        door.EnterButton.SetActive(false);
        door.ExitButton.SetActive(false);
        door.BlackScreen.SetActive(false);
        door.InshopPostion.transform.position = new Vector3(50f, 0f, 50f);
        door.OutshopPostion.transform.position = new Vector3(0f, 0f, 10f);
        // This frame runs the door's start-up, which chooses inside or outside audio from the
        // saved playerinshop.
        PlayerLoop.Tick(0.02f);
        return door;
    }

    [Fact]
    public void ThePlayerWalksIntoTheShopAndOutAgainThroughTheDoorButtons()
    {
        EnterShop door = ShopDoor();
        Walk("ShopEntrance", true);
        Assert.True(door.EnterButton.activeSelf);

        door.GoInShop();
        // The move lands between 2.9 and 3.1 seconds after the press. At 2.9 seconds the screen is
        // black and the player is still at the origin; 0.2 seconds later the player is inside.
        PlayerLoop.Run(2.9f);
        Assert.True(door.BlackScreen.activeSelf);
        Assert.Equal(Vector3.zero, door.Player.transform.position);
        PlayerLoop.Run(0.2f);
        Assert.Equal(new Vector3(50f, 0f, 50f), door.Player.transform.position);
        Assert.True(door.Inshop.activeSelf);
        Assert.False(door.Outshop.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("playerinshop"));

        // Leaving and re-entering the trigger while inside shows the Exit button.
        Walk("ShopEntrance", false);
        Walk("ShopEntrance", true);
        Assert.True(door.ExitButton.activeSelf);
        door.GoOutShop();
        // After 3.1 seconds the player stands at the outside point and playerinshop is back to 0.
        PlayerLoop.Run(3.1f);
        Assert.Equal(new Vector3(0f, 0f, 10f), door.Player.transform.position);
        Assert.True(door.Outshop.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("playerinshop"));
    }

    [Fact]
    public void AGameSavedInsideTheShopStartsInside()
    {
        // With 1 saved before the door exists, start-up plays the inside audio and silences the
        // outside audio.
        PlayerPrefs.SetInt("playerinshop", 1);
        EnterShop door = ShopDoor();
        Assert.True(door.Inshop.activeSelf);
        Assert.False(door.Outshop.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TheShopsShowTheBannerUnlessTheAdsAreRemoved(bool removed)
    {
        // disableads runs before the shop is made. Opening the menu shows the banner only when ads
        // are on, and closing the coin packs hides the banner when ads are removed and shows it
        // otherwise.
        if (removed)
            Make<TestNoAds>("NoAds").disableads();
        Shopping shop = Shop(0);
        Assert.Equal(!removed, Printed(shop.OpenShopMenu).Contains("AdsManager: banner shown"));

        OpenCloseIAPShop coinPacks = Make<OpenCloseIAPShop>("CoinPacksButton");
        coinPacks.shop = Make("CoinPacks");
        coinPacks.shop.SetActive(false);
        PlayerLoop.Tick(0.02f);
        coinPacks.openshop();
        Assert.True(coinPacks.shop.activeSelf);
        string closed = Printed(coinPacks.closeshop);
        Assert.False(coinPacks.shop.activeSelf);
        Assert.Contains(removed ? "AdsManager: banner hidden" : "AdsManager: banner shown", closed);
    }

    // ---- Rewarded videos

    [Fact]
    public void AnAdMobVideoWatchedInTheShopPays500AndTheNextVideoPaysAgain()
    {
        // The shop and the video script point at each other. Each watched video adds 500 to the
        // 200 start, giving 700 and then 1200.
        Shopping shop = OpenShop(200);
        AdMobScript admob = Make<AdMobScript>("AdMob");
        admob.shop = shop.gameObject;
        shop.admob = admob.gameObject;
        PlayerLoop.Tick(0.02f);

        admob.ShowRewardBasedAd();
        Assert.Equal("700", shop.CoinsText.text);
        Assert.Equal(700, Coins);
        Assert.True(shop.RewardIcon.activeSelf);

        admob.ShowRewardBasedAd();
        Assert.Equal("1200", shop.CoinsText.text);
    }

    // The free-coins panels of the AdMob video: the reward reaches the shop's coin text through
    // Shopping.CheckCoins, and the shop's own video script, on the same ad, pays nothing for it.
    [Theory]
    [InlineData(typeof(RewardVideoADMOB))]
    [InlineData(typeof(RewardVideoADMOBDAILYREWARDS))]
    public void AnAdMobVideoFromItsPanelPays500AndTheShopShowsTheTotal(Type script)
    {
        Shopping shop = Shop(300);
        shop.admob = Make<AdMobScript>("AdMob").gameObject;
        shop.admob.GetComponent<AdMobScript>().shop = shop.gameObject;
        // dynamic lets one test call the same-named members of either script.
        dynamic video = Make("FreeCoinsButtons").AddComponent(script);
        video.Shop = shop.gameObject;
        video.CashSound = Make<AudioSource>("CashSound").gameObject;
        // Wire takes a Component, so the dynamic value is cast back.
        Wire((Component)video);
        video.ShowCoinsPanel.SetActive(false);
        PlayerLoop.Tick(0.02f);

        // 300 plus 500 gives 800 in the saved balance, the panel's text and the shop's text, and
        // the coin panel replaces the reward panel.
        video.Openpanel();
        Assert.True(video.Rewardpanel.activeSelf);
        video.ShowAd();
        PlayerLoop.Tick(0.02f);
        Assert.Equal(800, Coins);
        Assert.Equal("800", video.CoinsText.text);
        Assert.Equal("800", shop.CoinsText.text);
        Assert.True(video.ShowCoinsPanel.activeSelf);
        Assert.False(video.Rewardpanel.activeSelf);
        Assert.True(video.CashSound.GetComponent<AudioSource>().isPlaying);
    }

    // A reward panel's button spawns the video loader (tagged "NewReward"); the loader reports the
    // watched video through the "finishAd" flag.
    [Theory]
    [InlineData(typeof(RewardCoinsVideo))]
    [InlineData(typeof(RewardVideoPlayerShop))]
    public void AVideoFromARewardPanelPays500AndClosingThePanelFirstPaysNothing(Type script)
    {
        Shopping shop = Shop(300);
        bool inShop = script == typeof(RewardVideoPlayerShop);
        // The loader is tagged NewReward so that FindWithTag shows whether it is still present.
        GameObject loader = Prefab("RewardLoader");
        loader.tag = "NewReward";
        loader.AddComponent<RewardVideoSpawn>();
        dynamic panel = Make("RewardButtons").AddComponent(script);
        panel.spwnreward = loader;
        panel.CashSound = Make<AudioSource>("CashSound").gameObject;
        // Only the in-shop script gets Money, so only it updates the shop's text to 800; with the
        // other script that text stays empty.
        if (inShop)
            panel.Money = shop.gameObject;
        Wire((Component)panel);
        panel.ShowCoinsPanel.SetActive(false);
        PlayerLoop.Tick(0.02f);
        Assert.Equal("300", panel.CoinsText.text);

        // Closing the panel before any video leaves the balance at 300 and no NewReward object
        // after 0.5 seconds.
        panel.Openpanel();
        PlayerLoop.Tick(0.02f);
        panel.Closepanel();
        PlayerLoop.Run(0.5f);
        Assert.Null(GameObject.FindWithTag("NewReward"));
        Assert.False(panel.Rewardpanel.activeSelf);
        Assert.Equal(300, Coins);

        panel.Openpanel();
        PlayerLoop.Tick(0.02f);
        // A shown video pays 500, resets finishAd to 0, replaces the reward panel with the coin
        // panel and removes the loader.
        panel.ShowRewardVideo();
        PlayerLoop.Tick(0.02f);
        Assert.Equal(800, Coins);
        Assert.Equal("800", panel.CoinsText.text);
        Assert.Equal(inShop ? "800" : "", shop.CoinsText.text);
        Assert.Equal(0, PlayerPrefs.GetInt("finishAd"));
        Assert.True(panel.ShowCoinsPanel.activeSelf);
        Assert.False(panel.Rewardpanel.activeSelf);
        Assert.Null(GameObject.FindWithTag("NewReward"));
    }

    [Theory]
    [InlineData(typeof(RewardCoinsVideoChartboost))]
    [InlineData(typeof(RewardVideoChartboostIngame))]
    public void AChartboostVideoPays500AndTheGamesShopShowsTheTotal(Type script)
    {
        Shopping shop = Shop(300);
        // Only the in-game script is given the shop, so only it sets the shop's text to 800; the
        // other leaves it empty.
        bool ingame = script == typeof(RewardVideoChartboostIngame);
        dynamic video = Make("InteractCanvas").AddComponent(script);
        video.CashSound = Make<AudioSource>("CashSound").gameObject;
        if (ingame)
            video.Shop = shop.gameObject;
        PlayerLoop.Tick(0.02f);
        video.ShowRewardBasedAd();
        PlayerLoop.Tick(0.02f);
        Assert.Equal(800, Coins);
        Assert.True(video.CashSound.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(ingame ? "800" : "", shop.CoinsText.text);
    }

    // ---- In-app purchases

    static IAPManager Store(int coins)
    {
        // The balance is saved first, so CoinsText shows it once the next frame runs start-up.
        PlayerPrefs.SetInt("PLAYER_COINS", coins);
        IAPManager store = Make<IAPManager>("IAPManager");
        store.Cashsound = Make<AudioSource>("Cashsound").gameObject;
        Wire(store);
        PlayerLoop.Tick(0.02f);
        return store;
    }

    static PurchaseEventArgs Paid(string product)
    {
        // Builds a purchase event for a consumable with the given product id, in the form
        // ProcessPurchase takes it.
        return new PurchaseEventArgs(new Product(new ProductDefinition(product, ProductType.Consumable)));
    }

    [Fact]
    public void ThePacksAndTheAdRemovalAreOfferedButTheStoreLeavesThemUnpaid()
    {
        // Buying through the store only logs that each product is not paid. After 5 seconds
        // nothing has been credited, there is no isShowAds key and the notice stays hidden.
        IAPManager store = Store(300);
        Assert.Equal("300", store.CoinsText.text);
        Assert.False(store.AdsDisabled.activeSelf);

        Assert.Contains("'coins10000' is not paid", Printed(store.BuyConsumable10000_Coins));
        Assert.Contains("'coins30000' is not paid", Printed(store.BuyConsumable30000_Coins));
        Assert.Contains("'coins60000' is not paid", Printed(store.BuyConsumable60000_Coins));
        Assert.Contains("'noads_499' is not paid", Printed(store.BuyConsumableNoAds));
        PlayerLoop.Run(5f);
        Assert.Equal("300", store.CoinsText.text);
        Assert.Equal(300, Coins);
        Assert.False(PlayerPrefs.HasKey("isShowAds"));
        Assert.False(store.AdsDisabled.activeSelf);
    }

    [Theory]
    [InlineData("coins10000", 10000)]
    [InlineData("coins30000", 30000)]
    [InlineData("coins60000", 60000)]
    [InlineData("coins_unknown", 0)]
    public void APaidCoinPackAddsItsCoins(string product, int added)
    {
        // The product id decides the amount: coins30000 from 300 gives 30300, while an unknown id
        // adds 0 and plays no cash sound.
        IAPManager store = Store(300);
        store.ProcessPurchase(Paid(product));
        Assert.Equal(300 + added, Coins);
        Assert.Equal((300 + added).ToString(), store.CoinsText.text);
        Assert.Equal(added > 0, store.Cashsound.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void APaidAdRemovalTurnsTheAdsOff()
    {
        IAPManager store = Store(300);
        // noads_499 stores 1 under isShowAds and adds no coins. The notice appears between 0.9 and
        // 1.1 seconds and is gone by 4.1.
        store.ProcessPurchase(Paid("noads_499"));
        Assert.Equal(1, PlayerPrefs.GetInt("isShowAds"));
        Assert.Equal(300, Coins);
        PlayerLoop.Run(0.9f);
        Assert.False(store.AdsDisabled.activeSelf);
        PlayerLoop.Run(0.2f);
        Assert.True(store.AdsDisabled.activeSelf);
        PlayerLoop.Run(3f);
        Assert.False(store.AdsDisabled.activeSelf);

        // With isShowAds set, the ad button shows no interstitial.
        ShowAdmobAd ads = Make<ShowAdmobAd>("AdButton");
        Assert.DoesNotContain("interstitial shown", Printed(ads.showadmobAd));
    }
}
