using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scene;
using Object = UnityEngine.Object;

/// <summary>
/// Save and continue: the save button's actions, then the main menu's Continue ("isgameloadedfrommenu"
/// 1) into a scene whose scripts put the game back through their own Start and Load paths.
/// </summary>
public class SaveTests : GameTest
{
    const int AppleId = 5, ClothId = 4;

    static readonly string[] s_Kit = { "Pistol", "PistolAmmo", "MedKit", "Cloth", "Apple", "WaterBottle", "EmptyWaterBottle", "log", "plank", "stone", "metal", "rolacola", "hammer", "axe", "pickaxe" };

    static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    static GameObject[] Objects(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => Make(name + i)).ToArray();
    }

    /// <summary>The menu and the game scene, created as each is loaded.</summary>
    static void Scenes()
    {
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            Clear();
            if (scene.name == "MainMenu")
                MenuScene();
            else
                GameScene();
        };
    }

    static void MenuScene()
    {
        LevelManagerandRateGame menu = Make<LevelManagerandRateGame>("LevelManager");
        menu.HasSaved = Make<HasSavedaGameCheck>("HasSaved").gameObject;
        Wire(menu);
        Button("Continue", null, menu.loadSavedGame);
        Button("NewGame", null, menu.loadGameLevel1);
    }

    static void GameScene()
    {
        Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        GameObject canvas = Make("GameCanvas");
        canvas.tag = "GameCanvas";
        CraftingAndHealthMsgs msgs = canvas.AddComponent<CraftingAndHealthMsgs>();
        msgs.PlayerMessages = Make<Image>("PlayerMessages").gameObject;
        msgs.MsgText = Label("MsgText");
        Label("MsgTextInteract");
        UltimateStatusBar food = Make<UltimateStatusBar>("FoodBar");
        food.statusName = "Food";
        food.statusText = Label("FoodValue");

        GameObject player = Make("AdvancedPlayerMobile");
        player.tag = "Player";
        player.AddComponent<CharacterController>().enabled = false;
        player.AddComponent<vp_SimpleHUD>();
        foreach (System.Type harm in new[] { typeof(Dehidrated), typeof(Starving), typeof(Freezing), typeof(Drowning) })
            ((Behaviour)player.AddComponent(harm)).enabled = false;
        PlayerVitalsExample vitals = player.AddComponent<PlayerVitalsExample>();
        vitals.AdvancedPlayerMobile = player;
        vitals.GameCanvas = canvas;
        Wire(vitals);
        SavePlayer position = player.AddComponent<SavePlayer>();
        position.AdvancedPlayerMobile = player;
        position.playerpos = Make("PlayerStart");
        player.AddComponent<vp_FPPlayerEventHandler>();
        vp_UnitType bullet = ScriptableObject.CreateInstance<vp_UnitType>();
        bullet.name = "Bullet";
        player.AddComponent<vp_PlayerInventory>().InternalUnitBanks.Add(new vp_UnitBankInstance(bullet, 0));
        SaveLoadAmmo ammo = player.AddComponent<SaveLoadAmmo>();
        GameObject camera = Make("FPSCamera", player.transform);
        camera.transform.localPosition = new Vector3(0f, 1.7f, 0f);

        UI_Inventory inventory = Make<UI_Inventory>("UltimateInv");
        inventory.tag = "UltimateInv";
        inventory.contentsText = Label("InventoryText");
        UI_SaveSystem inventorySave = inventory.gameObject.AddComponent<UI_SaveSystem>();
        BackpackCheckPickup bag = Make<BackpackCheckPickup>("Backpack");
        for (int i = 0; i < s_Kit.Length; i++)
        {
            GameObject item = Item(s_Kit[i], i + 1);
            typeof(BackpackCheckPickup).GetField(s_Kit[i]).SetValue(bag, item);
            inventory.itemPrefabs.Add(item);
        }
        Wire(bag);

        BanditCampsLootPickups camp = Make<BanditCampsLootPickups>("BanditCamp");
        camp.gameObject.AddComponent<AudioSource>();
        camp.Cloth = bag.Cloth;
        camp.Loot = Objects("CampLoot", 12);
        Wire(camp);

        OldMineLootRocksCheck mine = Make<OldMineLootRocksCheck>("OldMineLoot");
        mine.tag = "CaveMine";
        mine.Loot = Objects("MineLoot", 10);
        mine.WoodBreak = Objects("Wood", 9);
        mine.RockBreak = Objects("Rock", 9);
        mine.Monsters = Objects("Monster", 3);
        Wire(mine);
        mine.RockBreak[2].AddComponent<vp_DamageHandler>().DeathSpawnObjects = new[] { Prefab("RockDebris") };
        mine.RockBreak[2].GetComponent<vp_DamageHandler>().DeathSpawnObjects[0].AddComponent<CaveRockwoodChecker>();
        mine.Monsters[0].AddComponent<vp_DamageHandler>().DeathSpawnObjects = new[] { Prefab("DeadMonster0") };
        mine.Monsters[0].GetComponent<vp_DamageHandler>().DeathSpawnObjects[0].AddComponent<CaveMonster0>();

        EnterShop shop = Make<EnterShop>("ShopDoor");
        shop.Player = player;
        Wire(shop);
        shop.Inshop.AddComponent<AudioSource>();
        shop.Outshop.AddComponent<AudioSource>();
        shop.Inshop.SetActive(false);
        shop.BlackScreen.SetActive(false);

        UniStormTimeEventExample_Mobile lights = Make<UniStormTimeEventExample_Mobile>("LightsOnOff");
        lights.LightList = new List<GameObject>();
        EnterExitMineCave cave = Make<EnterExitMineCave>("MineEntrance");
        cave.Player = player;
        cave.fpscam = camera;
        cave.enterexittrigger = cave.gameObject;
        cave.unilightcheck = Wire(lights).gameObject;
        cave.sun = Make<Light>("Sun").gameObject;
        cave.unisound = Make<AudioSource>("UniStormSound").gameObject;
        cave.opensound = Make<AudioSource>("MineDoorSound").gameObject;
        RandomMusic music = Make<RandomMusic>("MineMusic");
        music.Music = new[] { new AudioClip { name = "Mine" } };
        cave.MineCaveSound = music.gameObject;
        Wire(cave);
        cave.Playeroutpos.transform.position = new Vector3(0f, 100f, 0f);
        cave.OutMinePos.transform.position = new Vector3(310f, -42f, 75f);
        cave.OldMine.SetActive(false);
        cave.Blackscreen.SetActive(false);

        SaveLoadTruck truck = Make<SaveLoadTruck>("Truck");
        truck.Truck = truck.gameObject;
        SaveLoadBoat boat = Make<SaveLoadBoat>("SpeedBoat");
        boat.Boat = boat.gameObject;
        SaveLoadPlane plane = Make<SaveLoadPlane>("AirPlane");
        plane.Plane = plane.gameObject;

        HasSavedaGameCheck saved = Make<HasSavedaGameCheck>("HasSaved");
        ShowSaveLoadImg images = Wire(Make<ShowSaveLoadImg>("SaveLoadImages"));
        images.HideBoth();
        PauseGame pause = Make<PauseGame>("PauseGame");
        pause.player = player;
        pause.HasSaved = saved.gameObject;
        Wire(pause);
        pause.PauseMenuCanvas.SetActive(false);
        pause.LoadSceneDataCanvas.SetActive(false);
        LevelManagerandRateGame levels = Wire(Make<LevelManagerandRateGame>("LevelManager"));

        Button("SaveButton", null, position.SavePosition, vitals.SaveVitals, ammo.SaveAllAmmo, inventorySave.SaveInventory,
            truck.SavePlayer, boat.SavePlayer, plane.SavePlayer, saved.saved, images.ShowSaveImg);
        Button("LoadButton", pause.LoadSceneDataCanvas.transform, position.LoadPosition, ammo.LoadAllAmmo, pause.UnPause, images.ShowLoadImg);
        Button("MainMenuButton", null, levels.loadMainMenu);
    }

    /// <summary>A few minutes of play, then the save button.</summary>
    static void PlayAndSave()
    {
        PlayerVitalsExample vitals = Find<PlayerVitalsExample>();
        vitals.ReduceFood(30);
        vitals.ReduceWater(45);
        Find<UI_Inventory>().DecreaseItem(AppleId, 2);
        vitals.GetComponent<vp_PlayerInventory>().InternalUnitBanks[0].Count = 24;
        vitals.GetComponent<vp_FPPlayerEventHandler>().Slot11AmmoCount.Set(7);
        GameObject.Find("Truck").transform.position = new Vector3(50f, 0f, 60f);
        GameObject.Find("Truck").transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        GameObject.Find("SpeedBoat").transform.position = new Vector3(-200f, 0f, 10f);
        GameObject.Find("AirPlane").transform.position = new Vector3(5f, 0f, 400f);

        GameObject.Find("MsgTextInteract").GetComponent<Text>().text = "Search ?";
        BanditCampsLootPickups camp = Find<BanditCampsLootPickups>();
        camp.LootName = "Pickupcloth0";
        camp.Searching = true;
        PlayerLoop.Tick(0.02f);

        OldMineLootRocksCheck mine = Find<OldMineLootRocksCheck>();
        mine.RockBreak[2].GetComponent<vp_DamageHandler>().Damage(50f);
        mine.Monsters[0].GetComponent<vp_DamageHandler>().Damage(50f);
        Find<EnterShop>().GoInShop();
        PlayerLoop.Run(3.2f);
        Find<EnterExitMineCave>().setentermine();
        PlayerLoop.Run(3.2f);

        Click("SaveButton");
    }

    [Fact]
    public void ASavedGameContinuesAsItWasLeft()
    {
        Scenes();
        SceneManager.LoadScene("HuntingForrest");
        PlayerLoop.Tick(0.02f);
        PlayAndSave();
        Assert.True(Find<ShowSaveLoadImg>().SaveImg.activeSelf);

        // The player quits, starts the game again and presses Continue.
        Application.Quit();
        PlayerLoop.Reset();
        Scenes();
        SceneManager.LoadScene("MainMenu");
        PlayerLoop.Tick(0.02f);
        Click("Continue");
        Assert.Equal("1_MainScene", SceneManager.GetActiveScene().name);
        PlayerLoop.Tick(0.02f);

        PauseGame pause = Find<PauseGame>();
        Assert.True(pause.LoadSceneDataCanvas.activeSelf);
        PlayerVitalsExample vitals = Find<PlayerVitalsExample>();
        Assert.Equal(70f, vitals.ffood);
        Assert.Equal(55f, vitals.water);
        Assert.Equal("70", GameObject.Find("FoodValue").GetComponent<Text>().text);
        UI_Inventory inventory = Find<UI_Inventory>();
        Assert.Equal(0, inventory.CountItem(AppleId));
        Assert.Equal(10, inventory.CountItem(ClothId));
        Assert.Contains("Cloth x10", inventory.contentsText.text);
        Assert.Equal(new Vector3(50f, 0f, 60f), GameObject.Find("Truck").transform.position);
        Assert.Equal(90f, GameObject.Find("Truck").transform.eulerAngles.y, 3);
        Assert.Equal(new Vector3(-200f, 0f, 10f), GameObject.Find("SpeedBoat").transform.position);
        Assert.Equal(new Vector3(5f, 0f, 400f), GameObject.Find("AirPlane").transform.position);
        BanditCampsLootPickups camp = Find<BanditCampsLootPickups>();
        Assert.False(camp.Loot[0].activeSelf);
        Assert.True(camp.Loot[1].activeSelf);
        OldMineLootRocksCheck mine = Find<OldMineLootRocksCheck>();
        Assert.False(mine.RockBreak[2].activeSelf);
        Assert.True(mine.RockBreak[3].activeSelf);
        Assert.False(mine.Monsters[0].activeSelf);
        Assert.True(mine.Monsters[1].activeSelf);
        Assert.True(Find<EnterShop>().Inshop.activeSelf);
        EnterExitMineCave cave = Find<EnterExitMineCave>();
        Assert.True(cave.OldMine.activeSelf);
        Assert.False(cave.sun.GetComponent<Light>().enabled);
        Assert.False(cave.weathereffects.activeSelf);

        Click("LoadButton");
        PlayerLoop.Run(0.1f);
        Assert.Equal(new Vector3(310f, -42f, 75f), vitals.transform.position);
        Assert.Equal(24, vitals.GetComponent<vp_PlayerInventory>().InternalUnitBanks[0].Count);
        Assert.Equal(7, vitals.GetComponent<vp_FPPlayerEventHandler>().Slot11AmmoCount.Get());
        Assert.False(pause.LoadSceneDataCanvas.activeSelf);
        Assert.True(Find<ShowSaveLoadImg>().LoadImg.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void NewGameAfterASaveStartsAFreshGame()
    {
        Scenes();
        SceneManager.LoadScene("HuntingForrest");
        PlayerLoop.Tick(0.02f);
        PlayAndSave();

        Click("MainMenuButton");
        PlayerLoop.Tick(0.02f);
        Click("NewGame");
        PlayerLoop.Tick(0.02f);

        Assert.Equal("HuntingForrest", SceneManager.GetActiveScene().name);
        PlayerVitalsExample vitals = Find<PlayerVitalsExample>();
        Assert.Equal(100f, vitals.ffood);
        Assert.True(vitals.GetComponent<CharacterController>().enabled);
        Assert.False(Find<PauseGame>().LoadSceneDataCanvas.activeSelf);
        Assert.Equal(2, Find<UI_Inventory>().CountItem(AppleId));
        Assert.Equal(5, Find<UI_Inventory>().CountItem(ClothId));
        Assert.Equal(Vector3.zero, GameObject.Find("Truck").transform.position);
        Assert.True(Find<BanditCampsLootPickups>().Loot[0].activeSelf);
        Assert.True(Find<OldMineLootRocksCheck>().Monsters[0].activeSelf);
        Assert.False(Find<EnterShop>().Inshop.activeSelf);
        Assert.False(Find<EnterExitMineCave>().OldMine.activeSelf);
    }
}
