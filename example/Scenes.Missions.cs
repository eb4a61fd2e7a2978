// The missions and the shop: the bandit camp that the first mission asks the player to find, the
// mission panels' buttons, the shop menu with its categories and the banana on sale, the rewarded
// video that pays 500 coins into the shop, and the coin packs that the store leaves unpaid.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Scene;

public static partial class Scenes
{
    static partial void BuildMissions(GameScene game)
    {
        MissionPanels(game);
        MissionShopMenu(game);

        // The bandit camp: walking (or sailing) into it completes the first mission.
        FindBanditCampTrigger camp = Make<FindBanditCampTrigger>("BanditCamp");
        camp.transform.position = new Vector3(300f, 2f, 200f);
        camp.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        camp.GameCanvas = game.Missions.gameObject;
        camp.ThisObj = camp.gameObject;
    }

    /// <summary>The mission canvas's sounds, info panel and buttons (the core made its panels).</summary>
    static void MissionPanels(GameScene game)
    {
        CraftingMissions missions = game.Missions;
        Transform canvas = missions.transform;
        missions.CompletedSound = Make<AudioSource>("CompletedSound", canvas);
        missions.CashSound = Make<AudioSource>("MissionCashSound", canvas);

        missions.InfoPanel = Make("InfoPanel", canvas);
        Button("CloseMissionInfoButton", missions.InfoPanel.transform, missions.closeInfo);
        missions.InfoPanel.SetActive(false);
        Button("MissionInfoButton", game.Hud.transform, missions.openInfo);

        // The summary opens from the HUD; every success panel and the summary close the same way.
        Button("MissionsButton", game.Hud.transform, missions.OpenMissionSummary);
        Button("CloseMissionsButton", missions.Missions.transform, missions.Close);
        for (int i = 0; i < missions.MissionSucces.Length; i++)
            Button("CloseMissionSuccess" + i, missions.MissionSucces[i].transform, missions.Close);
    }

    /// <summary>The shop's menu, its rewarded video and its coin packs, on the core's Shop.</summary>
    static void MissionShopMenu(GameScene game)
    {
        Shopping shop = game.Shop;
        NewOpenCloseShop keeper = shop.GetComponent<NewOpenCloseShop>();
        Transform canvas = game.Canvas.transform;
        shop.GoAwaySound = Sound("GoAwaySound", shop.transform);
        shop.Banana = game.Items.Add("Banana", 11);

        // The shop keeper: talking to him opens the shop, saying goodbye closes it.
        Button("TalkToShopKeeperButton", game.Hud.transform, keeper.openshop);
        Button("LeaveShopKeeperButton", game.Hud.transform, keeper.closeshop);
        shop.OpenShopBtn = Button("OpenShopBtn", game.Hud.transform, shop.OpenShopMenu).gameObject;

        shop.ShopMenu = Make("ShopMenu", canvas);
        Transform menu = shop.ShopMenu.transform;
        shop.GivePlayerItemText = Label("GivePlayerItemText", menu);
        shop.CloseShopBtn = Button("CloseShopBtn", menu, shop.CloseShopMenu).gameObject;

        // The categories: a button each, showing its panel of goods.
        shop.FoodItems = MissionShopCategory("Food", menu, shop.OpenFoodItems);
        shop.HealthItems = MissionShopCategory("Health", menu, shop.OpenHealthItems);
        shop.SpecialItems = MissionShopCategory("Special", menu, shop.OpenSpecialItems);
        shop.AmmoItems = MissionShopCategory("Ammo", menu, shop.OpenAmmoItems);
        shop.BuildingItems = MissionShopCategory("Building", menu, shop.OpenBuildingItems);
        shop.ToolWeaponsItems = MissionShopCategory("Tool", menu, shop.OpenToolItems);
        shop.GunsItems = MissionShopCategory("Guns", menu, shop.OpenGunsItems);

        // The banana: its button asks, its check buys, its cross cancels.
        Transform food = shop.FoodItems.transform;
        Button("BananaButton", food, shop.showBannanaConfirm);
        shop.BuyBannanaCheck = MissionHidden(Button("BuyBannanaCheck", food, shop.buyBannana).gameObject);
        shop.BuyBannanaCancel = MissionHidden(Button("BuyBannanaCancel", food, shop.CancelshowBannanaConfirm).gameObject);

        // Free coins: a rewarded AdMob video, asked for and confirmed in the menu.
        AdMobScript admob = Make<AdMobScript>("AdMob");
        admob.shop = shop.gameObject;
        shop.admob = admob.gameObject;
        shop.GetCoins = Button("GetCoins", menu, shop.ConfirmRewardVideo).gameObject;
        shop.GetCoinsConfirmed = MissionHidden(Button("GetCoinsConfirmed", menu, admob.ShowRewardBasedAd).gameObject);
        shop.GetCoinsCancel = MissionHidden(Button("GetCoinsCancel", menu, shop.CancelRewardVideo).gameObject);
        shop.RewardIcon = MissionHidden(Make("RewardIcon", menu));
        shop.FailedIcon = MissionHidden(Make("FailedIcon", menu));

        // The coin packs and the ad removal, bought from the store (the in-app purchases).
        OpenCloseIAPShop packs = Make<OpenCloseIAPShop>("CoinPacksShop", menu);
        packs.shop = Make("CoinPacks", menu);
        Button("CoinPacksButton", menu, packs.openshop);
        Transform panel = packs.shop.transform;
        IAPManager store = packs.shop.AddComponent<IAPManager>();
        store.CoinsText = Label("PackCoinsText", panel);
        store.Cashsound = Sound("Cashsound", panel);
        store.AdsDisabled = MissionHidden(Make("AdsDisabled", panel));
        Button("Buy10000CoinsButton", panel, store.BuyConsumable10000_Coins);
        Button("Buy30000CoinsButton", panel, store.BuyConsumable30000_Coins);
        Button("Buy60000CoinsButton", panel, store.BuyConsumable60000_Coins);
        Button("BuyNoAdsButton", panel, store.BuyConsumableNoAds);
        Button("CloseCoinPacksButton", panel, packs.closeshop);
        packs.shop.SetActive(false);

        shop.ShopMenu.SetActive(false);
    }

    static GameObject MissionShopCategory(string name, Transform menu, UnityEngine.Events.UnityAction open)
    {
        Button("Shop" + name + "Button", menu, open);
        return MissionHidden(Make(name + "Items", menu));
    }

    static GameObject MissionHidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    static partial void PlayMissions(GameScene game)
    {
        GameObject player = game.Player;
        CraftingMissions missions = game.Missions;

        Say("the player walks into the bandit camp");
        player.transform.position = GameObject.Find("BanditCamp").transform.position;
        Walk("BanditCamp", true);
        Play(0.1f);
        Say("mission panel MissionSuccess0 " + (missions.MissionSucces[0].activeSelf ? "shown" : "hidden")
            + "; the saved coins are " + PlayerPrefs.GetInt("PLAYER_COINS") + "; time scale " + Time.timeScale);
        Click("CloseMissionSuccess0");
        Play(2.5f);
        Say("the player opens the mission summary");
        Click("MissionsButton");
        Play(0.1f);
        Say("ticked: " + string.Join(", ", Array.ConvertAll(Array.FindAll(missions.CompleteTicks, t => t.activeSelf), t => t.name)) + "; treasure crates " + missions.TreasureCratesFoundText.text);
        Click("CloseMissionsButton");
        Play(0.1f);

        Say("the player walks to the shop, talks to the keeper and opens the shop menu");
        player.transform.position = game.Shop.transform.position;
        Walk("ShopTrigger", true);
        Click("TalkToShopKeeperButton");
        Play(0.1f);
        Click("OpenShopBtn");
        Play(0.1f);
        Say("the player buys a banana");
        Click("ShopFoodButton");
        Click("BananaButton");
        Click("BuyBannanaCheck");
        Play(0.1f);

        Say("the player asks for free coins and watches the rewarded video");
        Click("GetCoins");
        Click("GetCoinsConfirmed");
        Play(0.1f);

        Say("the player opens the coin packs and buys 10000 coins");
        Click("CoinPacksButton");
        Play(0.1f);
        Click("Buy10000CoinsButton");
        Play(0.1f);
        Say("the saved coins are still " + PlayerPrefs.GetInt("PLAYER_COINS"));
        Click("CloseCoinPacksButton");
        Click("CloseShopBtn");
        Play(0.1f);
        Click("LeaveShopKeeperButton");
        Walk("ShopTrigger", false);
        Play(0.5f);
    }

}
