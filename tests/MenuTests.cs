/*
 * Runs xUnit facts over the game's menus, loading screen, start of play, pause menu, saving and
 * continuing, the mine cave and the sensitivity settings, building each scene's objects by hand as
 * it loads. The constructor hooks Build onto SceneManager.sceneLoaded, so each scene load calls
 * Clear and then builds MainMenu, LoadingScreen or the shared game scene. HuntingForrest and
 * 1_MainScene both get that game scene from GameScene. PlayAndSave is the common setup: it changes
 * vitals, inventory, ammo, the truck pose, loot, the shop and the mine, then clicks the save
 * button. Facts then reload scenes, advance time with PlayerLoop.Tick and Run, and check objects
 * and PlayerPrefs keys.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scene;
using Object = UnityEngine.Object;

/// <summary>Menus, loading, start of play, pause, save and continue, the mine, settings; each scene is built as it loads.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Item id of the apple. GameScene passes index + 1 with each s_Kit name to Item, and "Apple"
    /// is at index 4, so 4 + 1 = 5.
    /// </summary>
    const int AppleId = 5;

    /// <summary>
    /// Item names in id order. Each must match a public field of BackpackCheckPickup exactly, case
    /// included ("log", "plank"), because GameScene looks the field up by this string. GetField
    /// returns null for an unknown name, and SetValue on null then throws.
    /// </summary>
    static readonly string[] s_Kit = { "Pistol", "PistolAmmo", "MedKit", "Cloth", "Apple", "WaterBottle", "EmptyWaterBottle", "log", "plank", "stone", "metal", "rolacola", "hammer", "axe", "pickaxe" };

    /// <summary>
    /// xUnit makes one instance per fact, so each fact subscribes Build before its first scene
    /// load.
    /// </summary>
    public MenuTests() => SceneManager.sceneLoaded += Build;

    static string Active => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Returns the first loaded object of type T; facts use it where the built scene holds a single
    /// object of that type.
    /// </summary>
    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    static void Load(string scene)
    {
        // Build runs from the sceneLoaded event, so the scene's objects exist once this call
        // returns.
        SceneManager.LoadScene(scene);
        // One 0.02 s frame lets the freshly built objects run their start-up code before the
        // caller inspects them.
        PlayerLoop.Tick(0.02f);
    }


    /// <summary>
    /// Objects("Rock", 9) gives Rock0 to Rock8; facts reach these by array index, such as
    /// RockBreak[2].
    /// </summary>
    static GameObject[] Objects(string name, int count) => Enumerable.Range(0, count).Select(i => Make(name + i)).ToArray();

    /// <summary>
    /// Called for every scene load, it builds only what the named scene's scripts touch. Scenes
    /// with other names, such as StatsMenu, are left empty after Clear.
    /// </summary>
    static void Build(UnityEngine.SceneManagement.Scene scene, LoadSceneMode mode)
    {
        Clear();
        if (scene.name == "MainMenu")
        {
            LevelManagerandRateGame menu = Make<LevelManagerandRateGame>("LevelManager");
            // The menu gets HasSaved as the GameObject carrying HasSavedaGameCheck, the same shape
            // PauseGame receives in GameScene.
            menu.HasSaved = Make<HasSavedaGameCheck>("HasSaved").gameObject;
            // The new-game warning panel starts hidden; NewGameWarning shows it and CancelGame
            // hides it again.
            Wire(menu).PanelStart.SetActive(false);
            // Continue goes through loadSavedGame, which facts reach both with a save and without
            // one.
            Button("Continue", null, menu.loadSavedGame);
            Button("NewGame", null, menu.loadGameLevel1);
        }
        else if (scene.name == "LoadingScreen")
        {
            // The loading screen blinks this label; it is expected disabled at about 1.1 s and
            // enabled again a second later.
            Label("loadingText");
            // The bar's value label counts whole steps from "1" up to "12" before MainMenu opens.
            UltimateStatusBar bar = Make<UltimateStatusBar>("LoadingBar");
            bar.statusName = "Interact";
            bar.statusText = Label("LoadingValue");
            Make<LoadingFlash>("LoadingFlash");
        }
        else if (scene.name == "HuntingForrest" || scene.name == "1_MainScene")
        {
            // Both game scene names get the same objects, so menu paths that land in either one
            // can be checked against the same components.
            GameScene();
        }
    }

    /// <summary>
    /// Builds one game scene: canvas, player, inventory, loot spots, shop, mine cave, truck and
    /// pause menu. It then ties the Save, Load and MainMenu buttons to the methods that write and
    /// read each part of the state.
    /// </summary>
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
        // Pause is expected to destroy anything under DeadAnimals; the pause fact places a corpse
        // here.
        Make<TransformEx>("DeadAnimals").tag = "DeadAnimals";

        GameObject player = Make("AdvancedPlayerMobile");
        player.tag = "Player";
        // The controller starts disabled; the new-game fact expects it enabled once play starts.
        player.AddComponent<CharacterController>().enabled = false;
        foreach (Type type in new[] { typeof(UFPSControlFreak2Input), typeof(vp_FPController), typeof(vp_SimpleHUD), typeof(vp_PlayerFootFXHandler), typeof(CheckStamina), typeof(AudioListener), typeof(vp_FPPlayerEventHandler) })
            player.AddComponent(type);
        // AddComponent(Type) returns a Component, so the cast to Behaviour is needed to switch
        // these four harms off.
        foreach (Type harm in new[] { typeof(Dehidrated), typeof(Starving), typeof(Freezing), typeof(Drowning) })
            ((Behaviour)player.AddComponent(harm)).enabled = false;
        PlayerVitalsExample vitals = player.AddComponent<PlayerVitalsExample>();
        vitals.AdvancedPlayerMobile = player;
        vitals.GameCanvas = canvas;
        Wire(vitals);
        // PlayerStart is given as the saved-position object; SavePosition and LoadPosition are
        // wired to the buttons further down.
        SavePlayer position = player.AddComponent<SavePlayer>();
        position.AdvancedPlayerMobile = player;
        position.playerpos = Make("PlayerStart");
        vp_UnitType bullet = ScriptableObject.CreateInstance<vp_UnitType>();
        bullet.name = "Bullet";
        // One bullet bank starting at 0. PlayAndSave sets it to 24, and the continue fact expects
        // 24 back after Load.
        player.AddComponent<vp_PlayerInventory>().InternalUnitBanks.Add(new vp_UnitBankInstance(bullet, 0));
        SaveLoadAmmo ammo = player.AddComponent<SaveLoadAmmo>();
        GameObject camera = Make("FPSCamera", player.transform);
        // The camera sits 1.7 units above the player and is handed to the mine cave as fpscam.
        camera.transform.localPosition = new Vector3(0f, 1.7f, 0f);

        UI_Inventory inventory = Make<UI_Inventory>("UltimateInv");
        inventory.tag = "UltimateInv";
        inventory.contentsText = Label("InventoryText");
        // The inventory's save component lives on the same object; its SaveInventory is one of the
        // save button's methods.
        UI_SaveSystem inventorySave = inventory.gameObject.AddComponent<UI_SaveSystem>();
        BackpackCheckPickup bag = Make<BackpackCheckPickup>("Backpack");
        // Item i gets id i + 1 and also fills the Backpack field of the same name; for example, i
        // = 3 sets Cloth to the item with id 4.
        for (int i = 0; i < s_Kit.Length; i++)
        {
            inventory.itemPrefabs.Add(Item(s_Kit[i], i + 1));
            // itemPrefabs[i] is the item just added only if the list was empty before the loop.
            typeof(BackpackCheckPickup).GetField(s_Kit[i]).SetValue(bag, inventory.itemPrefabs[i]);
        }
        Wire(bag);

        BanditCampsLootPickups camp = Make<BanditCampsLootPickups>("BanditCamp");
        camp.gameObject.AddComponent<AudioSource>();
        // The camp shares the Backpack's Cloth item, so cloth searched at the camp counts as the
        // same inventory item; the continue fact expects "Cloth x10".
        camp.Cloth = bag.Cloth;
        // Twelve camp loot objects. Only Loot[0] is searched in PlayAndSave, so after continuing
        // Loot[0] is expected inactive and Loot[1] active.
        camp.Loot = Objects("CampLoot", 12);
        Wire(camp);
        OldMineLootRocksCheck mine = Make<OldMineLootRocksCheck>("OldMineLoot");
        mine.tag = "CaveMine";
        // Counts are 10 loot, 9 wood, 9 rocks and 3 monsters; the facts index only RockBreak[2],
        // RockBreak[3], Monsters[0] and Monsters[1].
        mine.Loot = Objects("MineLoot", 10);
        mine.WoodBreak = Objects("Wood", 9);
        mine.RockBreak = Objects("Rock", 9);
        mine.Monsters = Objects("Monster", 3);
        Wire(mine);
        // A broken rock leaves debris that has the mine check its rocks; a dead monster leaves its body.
        mine.RockBreak[2].AddComponent<vp_DamageHandler>().DeathSpawnObjects = new[] { Prefab("RockDebris") };
        // Only RockBreak[2] and Monsters[0] get damage handlers; PlayAndSave damages exactly these
        // two, and only they are expected inactive after continuing.
        mine.RockBreak[2].GetComponent<vp_DamageHandler>().DeathSpawnObjects[0].AddComponent<CaveRockwoodChecker>();
        mine.Monsters[0].AddComponent<vp_DamageHandler>().DeathSpawnObjects = new[] { Prefab("DeadMonster0") };
        mine.Monsters[0].GetComponent<vp_DamageHandler>().DeathSpawnObjects[0].AddComponent<CaveMonster0>();

        EnterShop shop = Make<EnterShop>("ShopDoor");
        shop.Player = player;
        // Wire returns the shop itself, so the inside object can take its AudioSource here; both
        // shop objects then start hidden.
        Wire(shop).Inshop.AddComponent<AudioSource>();
        shop.Outshop.AddComponent<AudioSource>();
        shop.Inshop.SetActive(false);
        shop.BlackScreen.SetActive(false);
        UniStormTimeEventExample_Mobile lights = Make<UniStormTimeEventExample_Mobile>("LightsOnOff");
        // An empty light list; the mine cave reaches this component through unilightcheck to set
        // its PlayerInMine.
        lights.LightList = new System.Collections.Generic.List<GameObject>();
        EnterExitMineCave cave = Make<EnterExitMineCave>("MineEntrance");
        cave.Player = player;
        cave.fpscam = camera;
        // The cave's own object serves as its enter and exit trigger, so trigger messages sent to
        // it arrive here.
        cave.enterexittrigger = cave.gameObject;
        cave.unilightcheck = Wire(lights).gameObject;
        cave.sun = Make<Light>("Sun").gameObject;
        cave.unisound = Make<AudioSource>("UniStormSound").gameObject;
        cave.opensound = Make<AudioSource>("MineDoorSound").gameObject;
        RandomMusic music = Make<RandomMusic>("MineMusic");
        music.Music = new[] { new AudioClip { name = "Mine" } };
        cave.MineCaveSound = music.gameObject;
        // Playeroutpos starts above ground at y 100; the mine fact later moves it to y -10 before
        // a restart.
        Wire(cave).Playeroutpos.transform.position = new Vector3(0f, 100f, 0f);
        // Entering the mine is expected to put the player at OutMinePos, (310, -42, 75).
        cave.OutMinePos.transform.position = new Vector3(310f, -42f, 75f);
        cave.OldMine.SetActive(false);
        cave.Blackscreen.SetActive(false);
        cave.EnterExitMineButton.SetActive(false);

        SaveLoadTruck truck = Make<SaveLoadTruck>("Truck");
        // The truck object is its own save target, so its pose is what SavePlayer stores and
        // restores.
        truck.Truck = truck.gameObject;

        HasSavedaGameCheck saved = Make<HasSavedaGameCheck>("HasSaved");
        ShowSaveLoadImg images = Wire(Make<ShowSaveLoadImg>("SaveLoadImages"));
        // Both save and load images start hidden; the continue fact expects the save image shown
        // after saving and the load image after loading.
        images.HideBoth();
        PauseGame pause = Make<PauseGame>("PauseGame");
        pause.player = player;
        pause.HasSaved = saved.gameObject;
        // The pause menu and the load-data canvas start hidden; Continue is expected to show the
        // load-data canvas.
        Wire(pause).PauseMenuCanvas.SetActive(false);
        pause.LoadSceneDataCanvas.SetActive(false);
        LevelManagerandRateGame levels = Wire(Make<LevelManagerandRateGame>("LevelManager"));
        // Saving calls seven methods: player position, vitals, ammo, inventory, the truck, the
        // saved flag and the save image.
        Button("SaveButton", null, position.SavePosition, vitals.SaveVitals, ammo.SaveAllAmmo, inventorySave.SaveInventory,
            truck.SavePlayer, saved.saved, images.ShowSaveImg);
        // The load button sits under LoadSceneDataCanvas and restores only position and ammo, then
        // unpauses. Vitals, inventory, the truck and loot are expected back as soon as the scene
        // starts.
        Button("LoadButton", pause.LoadSceneDataCanvas.transform, position.LoadPosition, ammo.LoadAllAmmo, pause.UnPause, images.ShowLoadImg);
        Button("MainMenuButton", null, levels.loadMainMenu);
    }

    /// <summary>Some play, then the save button.</summary>
    static void PlayAndSave()
    {
        Load("HuntingForrest");
        PlayerVitalsExample vitals = Find<PlayerVitalsExample>();
        // Food drops by 30 and water by 45. The new-game fact shows food starts at 100, so the
        // continue fact expects 70 and 55.
        vitals.ReduceFood(30);
        vitals.ReduceWater(45);
        // Removes 2 apples. A fresh game is expected to have 2, so the saved game keeps 0.
        Find<UI_Inventory>().DecreaseItem(AppleId, 2);
        vitals.GetComponent<vp_PlayerInventory>().InternalUnitBanks[0].Count = 24;
        vitals.GetComponent<vp_FPPlayerEventHandler>().Slot11AmmoCount.Set(7);
        GameObject.Find("Truck").transform.position = new Vector3(50f, 0f, 60f);
        GameObject.Find("Truck").transform.rotation = Quaternion.Euler(0f, 90f, 0f);

        // Setting the interact text, loot name and Searching flag, then ticking once, lets the
        // camp handle a search of Pickupcloth0, which is Loot[0].
        GameObject.Find("MsgTextInteract").GetComponent<Text>().text = "Search ?";
        Find<BanditCampsLootPickups>().LootName = "Pickupcloth0";
        Find<BanditCampsLootPickups>().Searching = true;
        PlayerLoop.Tick(0.02f);
        // 50 damage each is expected to remove the rock and the monster, leaving their death
        // spawns behind.
        Find<OldMineLootRocksCheck>().RockBreak[2].GetComponent<vp_DamageHandler>().Damage(50f);
        Find<OldMineLootRocksCheck>().Monsters[0].GetComponent<vp_DamageHandler>().Damage(50f);
        Find<EnterShop>().GoInShop();
        // 3.2 s covers the shop and mine transitions; the mine fact shows its black screen gone
        // after 3.1 s.
        PlayerLoop.Run(3.2f);
        Find<EnterExitMineCave>().setentermine();
        PlayerLoop.Run(3.2f);
        Click("SaveButton");
    }

    [Fact]
    public void NewGameAsksFirstThenStartsAFreshGame()
    {
        PlayAndSave();
        Click("MainMenuButton");
        LevelManagerandRateGame menu = Find<LevelManagerandRateGame>();
        menu.NewGameWarning();
        // NewGameWarning shows the warning panel and hides the first menu object; CancelGame is
        // expected to reverse both.
        Assert.True(menu.PanelStart.activeSelf && !menu.stufftodisable[0].activeSelf);
        menu.CancelGame();
        Assert.True(menu.stufftodisable[0].activeSelf && !menu.PanelStart.activeSelf);

        // Even with a save present, NewGame starts fresh: full food, controller on, 2 apples,
        // truck at the origin, and loot and monsters back.
        Click("NewGame");
        PlayerLoop.Tick(0.02f);
        Assert.Equal("HuntingForrest", Active);
        PlayerVitalsExample vitals = Find<PlayerVitalsExample>();
        Assert.Equal(100f, vitals.ffood);
        Assert.True(vitals.GetComponent<CharacterController>().enabled);
        Assert.Equal(2, Find<UI_Inventory>().CountItem(AppleId));
        Assert.Equal(Vector3.zero, GameObject.Find("Truck").transform.position);
        Assert.True(Find<BanditCampsLootPickups>().Loot[0].activeSelf && Find<OldMineLootRocksCheck>().Monsters[0].activeSelf);
        Assert.False(Find<EnterShop>().Inshop.activeSelf || Find<EnterExitMineCave>().OldMine.activeSelf);
    }

    [Fact]
    public void ResetDeletesTheSavedPlayerAndTheSave()
    {
        PlayAndSave();
        Load("MainMenu");
        // With a save, loadgame goes through LoadingScreen and marks isgameloadedfrommenu as 1.
        Find<HasSavedaGameCheck>().loadgame();
        Assert.Equal("LoadingScreen", Active);
        Assert.Equal(1, PlayerPrefs.GetInt("isgameloadedfrommenu"));

        Load("MainMenu");
        Find<HasSavedaGameCheck>().reset();
        Assert.Equal("LoadingScreen", Active);
        // reset is expected to delete the save flag, the menu flag and the saved position, food
        // and truck keys.
        foreach (string key in new[] { "savedagame", "isgameloadedfrommenu", "AdvancedPlayerMobileX", "AdvancedPlayerMobileY", "AdvancedPlayerMobileZ", "ffood", "TruckX" })
            Assert.False(PlayerPrefs.HasKey(key));
        Load("MainMenu");
        // The menu's own reset is the one expected to clear the in-mine flag.
        Find<LevelManagerandRateGame>().reset();
        Assert.False(PlayerPrefs.HasKey("PlayerInMine"));
    }

    [Fact]
    public void WithoutASaveContinueJustLoadsTheGameAndTheMenuOpensStatsAndQuits()
    {
        SceneManager.BuildSettings.AddRange(new[] { "LoadingScreen", "MainMenu", "1_MainScene", "StatsMenu" });
        Load("MainMenu");
        // No save exists in this fact, so Continue opens 1_MainScene directly and leaves
        // isgameloadedfrommenu unset.
        Click("Continue");
        Assert.Equal("1_MainScene", Active);
        Assert.False(PlayerPrefs.HasKey("isgameloadedfrommenu"));
        Load("MainMenu");
        Find<LevelManagerandRateGame>().loadStatsMenu();
        Assert.Equal("StatsMenu", Active);
        Load("MainMenu");
        Find<LevelManagerandRateGame>().QuitGame();
        // After QuitGame, time is expected to stop: a further second of frames leaves Time.time
        // unchanged.
        float quitAt = Time.time;
        PlayerLoop.Run(1f);
        Assert.Equal(quitAt, Time.time);
    }

    [Fact]
    public void LoadingScreenBlinksFillsItsBarThenOpensTheMenuWithTheBannerOnlyWhenAdsAreOn()
    {
        // The ad flag reads the other way round: 1 prints no banner, and 0 prints "banner shown".
        PlayerPrefs.SetInt("isShowAds", 1);
        Assert.DoesNotContain("banner", Printed(() => Load("LoadingScreen")));
        PlayerPrefs.SetInt("isShowAds", 0);
        Assert.Contains("banner shown", Printed(() => Load("LoadingScreen")));
        Text loading = GameObject.Find("loadingText").GetComponent<Text>();
        Text bar = GameObject.Find("LoadingValue").GetComponent<Text>();
        // Timeline: at 1.1 s the text is off and the bar reads "1"; at 2.1 s the text is on and it
        // reads "2".
        PlayerLoop.Run(1.1f);
        Assert.True(!loading.enabled && bar.text == "1");
        PlayerLoop.Run(1f);
        Assert.True(loading.enabled && bar.text == "2");
        // At 15.6 s the bar reads "12" and the scene is still loading; one more second opens
        // MainMenu.
        PlayerLoop.Run(13.5f);
        Assert.True(bar.text == "12" && Active == "LoadingScreen");
        PlayerLoop.Run(1f);
        Assert.Equal("MainMenu", Active);
    }

    [Fact]
    public void EnableinvCountsDownBeforeThePlayerCanMove()
    {
        Enableinv enable = Make<Enableinv>("GameCanvas");
        CharacterController controller = Make<CharacterController>("AdvancedPlayerMobile");
        controller.enabled = false;
        enable.player = controller.gameObject;
        // Enableinv is expected to reactivate the hidden inventory in its first frame.
        Wire(enable).inv.SetActive(false);
        PlayerLoop.Tick(0.02f);
        Assert.True(enable.inv.activeSelf);

        // The countdown shows "Starting in 5", reaches "Starting in 1" after 4.1 s, and enables
        // the controller only after a further second.
        enable.startplayer();
        Assert.Equal("Starting in 5", enable.Starttxt.text);
        PlayerLoop.Run(4.1f);
        Assert.Equal("Starting in 1", enable.Starttxt.text);
        Assert.True(enable.txt.activeSelf && !controller.enabled);
        PlayerLoop.Run(1f);
        Assert.True(controller.enabled && !enable.txt.activeSelf);
    }

    [Fact]
    public void ThePlayerSpawnsAtTheSpawnPoint()
    {
        SpawnPlayer_Mobile spawn = Make<SpawnPlayer_Mobile>("PlayerSpawn");
        spawn.playerObject = Prefab("AdvancedPlayerMobile");
        spawn.transform.position = new Vector3(10f, 2f, 30f);
        // The spawner is expected to instantiate the prefab at its own position in its first
        // frame.
        PlayerLoop.Tick(0.02f);
        Assert.Equal(new Vector3(10f, 2f, 30f), GameObject.Find("AdvancedPlayerMobile(Clone)").transform.position);
    }

    [Fact]
    public void ThePlaneRideHoldsThePlayerUntilExitPlaneOrSkip()
    {
        foreach (bool skip in new[] { false, true })
        {
            // LoadScene without Load's tick, so the plane is added before the scene's first frame
            // and its start-up code sees the player.
            SceneManager.LoadScene("HuntingForrest");
            EnterAirPlane ride = Make<EnterAirPlane>("IntroPlane");
            GameObject player = ride.AdvancedPlayerMobile = GameObject.Find("AdvancedPlayerMobile");
            ride.Clouds = Make<AudioSource>("Clouds").gameObject;
            Wire(ride).SkipPos.transform.position = new Vector3(40f, 2f, 80f);
            ride.stufftoenable[0].SetActive(false);
            PlayerLoop.Tick(0.02f);
            Assert.False(player.GetComponent<vp_FPController>().enabled || player.GetComponent<UFPSControlFreak2Input>().enabled);
            Assert.True(ride.stufftoenable[0].activeSelf && !ride.stufftodisable[0].activeSelf);
            // The player is expected to follow the plane while the ride lasts.
            ride.AirPlane.transform.position = new Vector3(0f, 300f, 500f);
            Assert.Equal(new Vector3(0f, 300f, 500f), player.transform.position);

            if (skip)
                ride.ExitPlaneSkip();
            else
                ride.ExitPlane();
            // ExitPlane leaves the player where the plane was; the skip moves the player to
            // SkipPos.
            Assert.Equal(skip ? new Vector3(40f, 2f, 80f) : new Vector3(0f, 300f, 500f), player.transform.position);
            Assert.True(player.GetComponent<vp_FPController>().enabled && player.GetComponent<vp_SimpleHUD>().enabled && ride.stufftodisable[0].activeSelf);
            // Player input comes back only about a second after leaving the plane, while the
            // controller and HUD return at once.
            PlayerLoop.Run(1.1f);
            Assert.True(player.GetComponent<UFPSControlFreak2Input>().enabled);
            Assert.False(ride.ExitPlaneBtn.activeSelf || ride.SkipBtn.activeSelf);
            // Without a skip, the plane and its clouds stay active; with it, they are turned off.
            Assert.Equal(!skip, ride.AirPlane.activeSelf && ride.Clouds.GetComponent<AudioSource>().enabled);
        }

        disableplane end = Make<disableplane>("RouteEnd");
        end.AirplaneObj = Make("IntroAirPlane");
        PlayerLoop.Tick(0.02f);
        // disableplane ignores colliders without the "Airplane" tag, so the player's collider
        // leaves the plane active.
        end.SendMessage("OnTriggerEnter", Find<CharacterController>());
        Assert.True(end.AirplaneObj.activeSelf);
        end.AirplaneObj.tag = "Airplane";
        end.SendMessage("OnTriggerEnter", end.AirplaneObj.AddComponent<BoxCollider>());
        Assert.False(end.AirplaneObj.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeAndSoundAndHidesTheHudUntilUnPause()
    {
        Load("HuntingForrest");
        PauseGame pause = Find<PauseGame>();
        Assert.True(pause.player.GetComponent<CharacterController>().enabled);
        GameObject corpse = Make("DeadDeer", GameObject.Find("DeadAnimals").transform);

        // Pause is expected to freeze time and audio, destroy the corpse and hide the HUD and
        // pause button; UnPause restores all but the corpse.
        pause.Pause();
        PlayerLoop.Tick(0.02f);
        float paused = Time.time;
        PlayerLoop.Run(1f);
        Assert.Equal(paused, Time.time);
        Assert.True(AudioListener.pause && pause.PauseMenuCanvas.activeSelf && corpse == null);
        Assert.False(pause.player.GetComponent<vp_SimpleHUD>().enabled || pause.pause.activeSelf || pause.stufftodisable[0].activeSelf);

        pause.UnPause();
        PlayerLoop.Run(1f);
        Assert.True(Time.time > paused + 0.9f);
        Assert.False(AudioListener.pause || pause.PauseMenuCanvas.activeSelf);
        Assert.True(pause.player.GetComponent<vp_SimpleHUD>().enabled && pause.pause.activeSelf && pause.stufftodisable[0].activeSelf);
    }

    [Fact]
    public void ThePauseMenuLeavesWithTimeAndSoundBack()
    {
        Load("HuntingForrest");
        Find<PauseGame>().Pause();
        // From the pause menu, loadMainMenu opens 1_MainScene and switches audio pausing back off.
        Find<PauseGame>().loadMainMenu();
        Assert.Equal("1_MainScene", Active);
        Assert.False(AudioListener.pause);
        Find<PauseGame>().loadSavedGame();
        Assert.Equal("LoadingScreen", Active);
        Assert.False(PlayerPrefs.HasKey("isgameloadedfrommenu"));

        Load("HuntingForrest");
        Find<HasSavedaGameCheck>().saved();
        Find<PauseGame>().Pause();
        PlayerLoop.Tick(0.02f);
        // Starting a new game from pause clears savedagame and restores timeScale to 1.
        Find<PauseGame>().loadGameLevel1();
        Assert.Equal("HuntingForrest", Active);
        Assert.False(PlayerPrefs.HasKey("savedagame"));
        Assert.Equal(1f, Time.timeScale);

        Find<HasSavedaGameCheck>().saved();
        // With the saved flag set, loadSavedGame marks the menu flag; without it, as above, it
        // does not.
        Find<PauseGame>().loadSavedGame();
        Assert.Equal(1, PlayerPrefs.GetInt("isgameloadedfrommenu"));
    }

    [Fact]
    public void PausedShowBannerAndAirdropInfoHoldTimeWhileOpen()
    {
        PausedShowBanner banner = Make<PausedShowBanner>("PauseButton");
        PlayerLoop.Tick(0.02f);
        // Pausing prints the banner and then the interstitial, in that order, and leaves timeScale
        // at 0 after a frame.
        Assert.Matches("banner shown(.|\\n)*interstitial shown", Printed(banner.Pause));
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("banner hidden", Printed(banner.UnPause));
        Object.Destroy(banner.gameObject);

        AirdropInfoMsg info = Wire(Make<AirdropInfoMsg>("AirdropInfoMsg"));
        // While the airdrop info is open, timeScale is expected to be 0; hiding it restores 1.
        info.showairdropinfo();
        PlayerLoop.Tick(0.02f);
        Assert.True(info.Airdropinfo.activeSelf && Time.timeScale == 0f);
        info.hideairdropinfo();
        PlayerLoop.Tick(0.02f);
        Assert.True(!info.Airdropinfo.activeSelf && Time.timeScale == 1f);
    }

    [Fact]
    public void TheMineTakesThePlayerInAndOutBehindTheBlackScreen()
    {
        Load("HuntingForrest");
        EnterExitMineCave cave = Find<EnterExitMineCave>();
        AudioSource music = cave.MineCaveSound.GetComponent<AudioSource>();
        // The enter button shows only while the player's collider is inside the trigger.
        cave.SendMessage("OnTriggerEnter", cave.Player.GetComponent<Collider>());
        Assert.True(cave.EnterExitMineButton.activeSelf);
        cave.SendMessage("OnTriggerExit", cave.Player.GetComponent<Collider>());
        Assert.False(cave.EnterExitMineButton.activeSelf);

        // Entering takes effect at once: black screen, mine, music and the in-mine flag on; sun,
        // weather sound and effects off.
        cave.setentermine();
        Assert.True(cave.Blackscreen.activeSelf && cave.OldMine.activeSelf && music.isPlaying);
        Assert.Equal(new Vector3(310f, -42f, 75f), cave.Player.transform.position);
        Assert.False(cave.sun.GetComponent<Light>().enabled || cave.unisound.GetComponent<AudioSource>().enabled || cave.weathereffects.activeSelf);
        Assert.True(PlayerPrefs.GetInt("PlayerInMine") == 1 && cave.unilightcheck.GetComponent<UniStormTimeEventExample_Mobile>().PlayerInMine == 1);
        PlayerLoop.Run(3.1f);
        Assert.False(cave.Blackscreen.activeSelf);

        cave.setexitrmine();
        // Exiting keeps the black screen and music for about 3 s, and the player stays underground
        // until then.
        PlayerLoop.Run(2.9f);
        Assert.True(cave.Blackscreen.activeSelf && music.isPlaying && cave.Player.transform.position.y < 0f);
        PlayerLoop.Run(0.2f);
        // After the delay the player stands at InMinePos, and the outside world is restored.
        Assert.Equal(cave.InMinePos.transform.position, cave.Player.transform.position);
        Assert.False(cave.Blackscreen.activeSelf || cave.OldMine.activeSelf || music.isPlaying);
        Assert.True(cave.sun.GetComponent<Light>().enabled && cave.weathereffects.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerInMine"));

        // Saved in the mine, started with the camera above ground: outside.
        PlayerPrefs.SetInt("PlayerInMine", 1);
        SceneManager.LoadScene("HuntingForrest");
        // Playeroutpos is moved before the first frame, so the start-up check sees it below
        // ground.
        Find<EnterExitMineCave>().Playeroutpos.transform.position = new Vector3(0f, -10f, 0f);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerInMine"));
        Assert.False(Find<EnterExitMineCave>().OldMine.activeSelf);
        Assert.True(Find<EnterExitMineCave>().sun.GetComponent<Light>().enabled);
    }

    [Fact]
    public void ASavedGameContinuesAsItWasLeft()
    {
        PlayAndSave();
        Assert.True(Find<ShowSaveLoadImg>().SaveImg.activeSelf);

        // The player quits, starts the game again and presses Continue.
        Application.Quit();
        // Build is hooked again after the reset so that the menu and game scenes of the restarted
        // run get built.
        PlayerLoop.Reset();
        SceneManager.sceneLoaded += Build;
        Load("MainMenu");
        Click("Continue");
        PlayerLoop.Tick(0.02f);

        PauseGame pause = Find<PauseGame>();
        // Continuing from the menu is expected to show the load-data canvas, with vitals,
        // inventory, truck, loot, shop and mine state already restored.
        Assert.True(pause.LoadSceneDataCanvas.activeSelf);
        PlayerVitalsExample vitals = Find<PlayerVitalsExample>();
        Assert.Equal(70f, vitals.ffood);
        Assert.Equal(55f, vitals.water);
        Assert.Equal("70", GameObject.Find("FoodValue").GetComponent<Text>().text);
        UI_Inventory inventory = Find<UI_Inventory>();
        Assert.Equal(0, inventory.CountItem(AppleId));
        Assert.Contains("Cloth x10", inventory.contentsText.text);
        Assert.Equal(new Vector3(50f, 0f, 60f), GameObject.Find("Truck").transform.position);
        // Euler angles are compared to 3 decimals, because a rotation read back as angles may not
        // be exactly 90.
        Assert.Equal(90f, GameObject.Find("Truck").transform.eulerAngles.y, 3);
        BanditCampsLootPickups camp = Find<BanditCampsLootPickups>();
        Assert.False(camp.Loot[0].activeSelf);
        Assert.True(camp.Loot[1].activeSelf);
        OldMineLootRocksCheck mine = Find<OldMineLootRocksCheck>();
        Assert.False(mine.RockBreak[2].activeSelf || mine.Monsters[0].activeSelf);
        Assert.True(mine.RockBreak[3].activeSelf && mine.Monsters[1].activeSelf);
        Assert.True(Find<EnterShop>().Inshop.activeSelf);
        EnterExitMineCave cave = Find<EnterExitMineCave>();
        Assert.True(cave.OldMine.activeSelf);
        Assert.False(cave.sun.GetComponent<Light>().enabled || cave.weathereffects.activeSelf);

        Click("LoadButton");
        PlayerLoop.Run(0.1f);
        // Only the load button restores the saved position, (310, -42, 75) inside the mine,
        // together with both ammo counts.
        Assert.Equal(new Vector3(310f, -42f, 75f), vitals.transform.position);
        Assert.Equal(24, vitals.GetComponent<vp_PlayerInventory>().InternalUnitBanks[0].Count);
        Assert.Equal(7, vitals.GetComponent<vp_FPPlayerEventHandler>().Slot11AmmoCount.Get());
        Assert.False(pause.LoadSceneDataCanvas.activeSelf);
        Assert.True(Find<ShowSaveLoadImg>().LoadImg.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SensitivitySlidersSetTheLookAndAreKeptForTheNextStart()
    {
        UFPSControlFreak2Input look = Settings();
        MouseSensitivity settings = Find<MouseSensitivity>();
        // The look slider starts at 2.85, and both look axes take the same value.
        Assert.Equal(2.85f, settings.hSlider.value);
        Assert.Equal(new Vector2(2.85f, 2.85f), look.MouseLookSensitivity);

        // Slider changes apply on the next frame: look becomes (6, 6), and the zoom value reaches
        // ElredorSaveSystem.
        settings.hSlider.value = 6f;
        settings.zSlider.value = 4f;
        PlayerLoop.Tick(0.02f);
        Assert.Equal(new Vector2(6f, 6f), look.MouseLookSensitivity);
        Assert.Equal(4f, look.GetComponent<ElredorSaveSystem>().sliderzoom);

        // After a reset, a freshly built player and settings are expected to come back with the
        // last look and zoom values.
        PlayerLoop.Reset();
        Assert.Equal(new Vector2(6f, 6f), Settings().MouseLookSensitivity);
        Assert.Equal(4f, Find<MouseSensitivity>().zSlider.value);
    }

    static UFPSControlFreak2Input Settings()
    {
        GameObject player = Make("AdvancedPlayerMobile");
        player.AddComponent<ElredorSaveSystem>();
        MouseSensitivity settings = Make<MouseSensitivity>("Settings");
        settings.AdvancedPlayerMobile = player;
        settings.hSlider = Make<Slider>("LookSlider");
        settings.zSlider = Make<Slider>("ZoomSlider");
        // Both sliders go up to 10, so the test values 6 and 4 stay in range.
        settings.hSlider.maxValue = settings.zSlider.maxValue = 10f;
        UFPSControlFreak2Input look = player.AddComponent<UFPSControlFreak2Input>();
        PlayerLoop.Tick(0.02f);
        return look;
    }
}
