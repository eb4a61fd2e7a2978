// The game's scenes, created as SceneManager loads them, as Unity loads them from the scene files:
// the loading screen, the main menu, and the game scene ("HuntingForrest" for a new game,
// "1_MainScene" for a saved one; both hold the same world).
//
// The game scene's core is here: the player, the HUD, the inventory, the missions canvas, the
// weather, the shop, the pause and save menus and the start of play. Each other area of the game
// adds itself in its own file, example/Scenes.<Area>.cs, by writing its two hooks:
//
//     static partial void BuildSurvival(GameScene game) { ... }   // the area's objects
//     static partial void PlaySurvival(GameScene game) { ... }    // the area's player actions
//
// Build<Area> runs while the game scene is built, once the core objects exist and before the
// core's remaining Inspector references are filled with placeholders (so an area may set any
// reference of a core script). Play<Area> runs in the run once the player is in the game.
using UnityEngine;
using UnityEngine.UI;
using static Scene;

/// <summary>The game scene's core objects, which the areas build on.</summary>
public sealed class GameScene
{
    /// <summary>"AdvancedPlayerMobile", tagged "Player", with its UFPS and vitals components.</summary>
    public GameObject Player;

    /// <summary>"GameCanvas": the HUD (messages, status bars, inventory, menus).</summary>
    public GameObject Canvas;

    /// <summary>The part of the HUD that the pause menu hides.</summary>
    public GameObject Hud;

    /// <summary>The inventory on "UltimateInv" (with its UI_SaveSystem).</summary>
    public UI_Inventory Inventory;

    /// <summary>"missioncanvas" with CraftingMissions.</summary>
    public CraftingMissions Missions;

    /// <summary>"UniStormSystemEditor": the weather and the clock.</summary>
    public UniStormMobileWeatherSystem_C Weather;

    /// <summary>The shop (Shopping, off until the shop opens) with NewOpenCloseShop.</summary>
    public Shopping Shop;

    /// <summary>The item catalogue.</summary>
    public Items Items;

    /// <summary>The pause menu's save button and the load panel's load button: an area adds its own save and load.</summary>
    public Button Save, Load;
}

public static partial class Scenes
{
    /// <summary>The scenes in build order.</summary>
    public static readonly string[] All = { "LoadingScreen", "MainMenu", "HuntingForrest", "1_MainScene" };

    /// <summary>The game scene being played, or null outside the game.</summary>
    public static GameScene Game { get; private set; }

    /// <summary>True while a scene's objects are being created: the texts set then are the scene's own.</summary>
    public static bool Building { get; private set; }

    public static void Build(string scene)
    {
        Clear();
        Game = null;
        Building = true;
        if (scene == "LoadingScreen")
            LoadingScreen();
        else if (scene == "MainMenu")
            MainMenu();
        else if (scene == "HuntingForrest" || scene == "1_MainScene")
            Game = GameWorld();
        Building = false;
    }

    /// <summary>The areas' player actions, once the player is in the game.</summary>
    public static void PlayAreas()
    {
        PlaySurvival(Game);
        PlayGathering(Game);
        PlayCrafting(Game);
        PlayBuilding(Game);
        PlayMissions(Game);
        PlayVehicles(Game);
        PlayWeapons(Game);
    }

    // The areas' hooks: survival; gathering; crafting; building; missions and the shop; vehicles;
    // weapons and animals.
    static partial void BuildSurvival(GameScene game);
    static partial void BuildGathering(GameScene game);
    static partial void BuildCrafting(GameScene game);
    static partial void BuildBuilding(GameScene game);
    static partial void BuildMissions(GameScene game);
    static partial void BuildVehicles(GameScene game);
    static partial void BuildWeapons(GameScene game);
    static partial void PlaySurvival(GameScene game);
    static partial void PlayGathering(GameScene game);
    static partial void PlayCrafting(GameScene game);
    static partial void PlayBuilding(GameScene game);
    static partial void PlayMissions(GameScene game);
    static partial void PlayVehicles(GameScene game);
    static partial void PlayWeapons(GameScene game);

    static void LoadingScreen()
    {
        GameObject canvas = Make("LoadingCanvas");
        Label("loadingText", canvas.transform).text = "Loading...";
        UltimateStatusBar bar = Make<UltimateStatusBar>("LoadingBar", canvas.transform);
        bar.statusName = "Interact";
        bar.statusText = Label("Loading", bar.transform);
        Make<LoadingFlash>("LoadingFlash");
    }

    static void MainMenu()
    {
        GameObject canvas = Make("MenuCanvas");
        HasSavedaGameCheck saved = Make<HasSavedaGameCheck>("HasSaved");
        LevelManagerandRateGame menu = Make<LevelManagerandRateGame>("LevelManager");
        menu.HasSaved = saved.gameObject;

        GameObject buttons = Make("MenuButtons", canvas.transform);
        menu.stufftodisable = new[] { buttons };
        Button("NewGameButton", buttons.transform, menu.NewGameWarning);
        Button("ContinueButton", buttons.transform, menu.loadSavedGame);
        Button("DeleteSaveButton", buttons.transform, saved.reset);
        Button("RateButton", buttons.transform, menu.RateGame);
        Button("MoreGamesButton", buttons.transform, menu.MoreGames);
        Button("QuitButton", buttons.transform, menu.QuitGame);

        // The new-game warning: a new game wipes the saved one.
        menu.PanelStart = Make("NewGameWarning", canvas.transform);
        Button("StartNewGameButton", menu.PanelStart.transform, menu.loadGameLevel1);
        Button("CancelButton", menu.PanelStart.transform, menu.CancelGame);
        menu.PanelStart.SetActive(false);

        RateGamePopUp rate = Make<RateGamePopUp>("RateGamePopUp", canvas.transform);
        rate.RateGame = Make("RateGamePanel", canvas.transform);
        Button("RateYesButton", rate.RateGame.transform, rate.rate);
        Button("RateNoButton", rate.RateGame.transform, rate.closeRate);
        rate.RateGame.SetActive(false);
        PromoteGamePopup promote = Make<PromoteGamePopup>("PromoteGamePopup", canvas.transform);
        promote.PromoteGame = Make("PromoteGamePanel", canvas.transform);
        Button("PromoteYesButton", promote.PromoteGame.transform, promote.rate);
        Button("PromoteNoButton", promote.PromoteGame.transform, promote.closeRate);
        promote.PromoteGame.SetActive(false);
    }

    static GameScene GameWorld()
    {
        GameScene game = new GameScene();
        game.Items = new Items();

        // The weather and its clock: a clear day from 8 in the morning, an hour a minute.
        GameObject weather = Make("UniStormSystemEditor");
        game.Weather = weather.AddComponent<UniStormMobileWeatherSystem_C>();
        game.Weather.startTime = 8f;
        weather.AddComponent<UniStorm_Clock_C>();
        UniStormTimeEventExample_Mobile dayNight = weather.AddComponent<UniStormTimeEventExample_Mobile>();
        dayNight.SceneLights = new GameObject[0];
        dayNight.LightList = new System.Collections.Generic.List<GameObject>();

        game.Player = BuildPlayer(game);
        BuildHud(game);
        BuildInventory(game);
        BuildMissionCanvas(game);
        BuildShop(game);
        BuildCamp(game);
        PauseGame pause = BuildMenus(game);

        BuildVehicles(game);
        BuildSurvival(game);
        BuildGathering(game);
        BuildCrafting(game);
        BuildBuilding(game);
        BuildMissions(game);
        BuildWeapons(game);

        // What the areas left unset: panels, sounds and markers whose only role is to exist.
        Wire(dayNight);
        Wire(game.Player.GetComponent<PlayerVitalsExample>());
        Wire(game.Missions);
        Wire(game.Shop);
        Wire(pause);

        // Built last: GameStart holds time at 0 from its Update until the Start button, and so
        // its Update must come after those of PauseGame and CraftingMissions, which also set
        // Time.timeScale every frame (the last to update in a frame wins).
        BuildStart(game);
        return game;
    }

    static GameObject BuildPlayer(GameScene game)
    {
        GameObject player = Make("AdvancedPlayerMobile");
        player.tag = "Player";
        player.transform.position = new Vector3(10f, 1f, 10f);
        player.AddComponent<CharacterController>().enabled = false;
        player.AddComponent<AudioSource>();
        vp_FPController controller = player.AddComponent<vp_FPController>();
        player.AddComponent<vp_FPPlayerEventHandler>();
        player.AddComponent<vp_FPPlayerDamageHandler>();
        vp_UnitType bullet = ScriptableObject.CreateInstance<vp_UnitType>();
        bullet.name = "Bullet";
        player.AddComponent<vp_PlayerInventory>().InternalUnitBanks.Add(new vp_UnitBankInstance(bullet, 16));
        player.AddComponent<vp_SimpleHUD>();
        player.AddComponent<vp_SimpleCrosshair>();
        player.AddComponent<vp_PlayerFootFXHandler>();
        player.AddComponent<UFPSControlFreak2Input>();
        player.AddComponent<ElredorSaveSystem>();

        GameObject camera = Make("FPSCamera", player.transform);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<vp_FPCamera>();
        camera.AddComponent<AudioListener>();
        Make<Camera>("WeaponCamera", camera.transform);
        Make<Animator>("Player", player.transform);
        Make("CF2-UFPS-Rig").tag = "PlayerControls";

        PlayerVitalsExample vitals = player.AddComponent<PlayerVitalsExample>();
        vitals.AdvancedPlayerMobile = player;
        vitals.ChangePlayerSpeeds = controller;
        vitals.clock = game.Weather.gameObject;
        vitals.playerWeather = Make("PlayerWeather", player.transform);
        vitals.DrinkAudio = Sound("DrinkAudio", player.transform);
        vitals.EatAudio = Sound("EatAudio", player.transform);
        vitals.BurpAudio = Sound("BurpAudio", player.transform);
        vitals.SickBurpAudio = Sound("SickBurpAudio", player.transform);
        vitals.FartAudio = Sound("FartAudio", player.transform);
        vitals.SmallHealthAudio = Sound("SmallHealthAudio", player.transform);
        vitals.FullHealthAudio = Sound("FullHealthAudio", player.transform);
        player.AddComponent<PlayerHealth1>().AdvancedPlayerMobile = player;
        // The harm over time that the vitals switch on at zero.
        player.AddComponent<Dehidrated>().AdvancedPlayerMobile = player;
        player.AddComponent<Drowning>().AdvancedPlayerMobile = player;
        player.AddComponent<Freezing>().AdvancedPlayerMobile = player;
        player.AddComponent<Starving>().AdvancedPlayerMobile = player;
        player.AddComponent<poisioned>().AdvancedPlayerMobile = player;
        player.AddComponent<vp_Degenerator>().AdvancedPlayerMobile = player;
        // Poison and cold take 10 a tick, one tick every 5 seconds.
        player.GetComponent<poisioned>().TickRate = 5f;
        player.GetComponent<vp_Degenerator>().TickRate = 5f;
        player.GetComponent<Dehidrated>().enabled = false;
        player.GetComponent<Drowning>().enabled = false;
        player.GetComponent<Freezing>().enabled = false;
        player.GetComponent<Starving>().enabled = false;
        player.GetComponent<poisioned>().enabled = false;
        player.GetComponent<vp_Degenerator>().enabled = false;

        SavePlayer save = player.AddComponent<SavePlayer>();
        save.AdvancedPlayerMobile = player;
        save.playerpos = Make("PlayerStart");
        save.playerpos.transform.position = player.transform.position;
        player.AddComponent<SaveLoadAmmo>();
        return player;
    }

    static void BuildHud(GameScene game)
    {
        GameObject canvas = Make("GameCanvas");
        canvas.tag = "GameCanvas";
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<WeaponsToolsChecker>().fpscam = game.Player.transform.Find("FPSCamera").gameObject;
        canvas.GetComponent<WeaponsToolsChecker>().bmenu = Make("BuildMenu", canvas.transform);
        canvas.AddComponent<CookingSmeltingInfo>();
        game.Canvas = canvas;
        game.Player.GetComponent<PlayerVitalsExample>().GameCanvas = canvas;

        GameObject messages = Make("PlayerMessages", canvas.transform);
        messages.AddComponent<Image>().enabled = false;
        CraftingAndHealthMsgs msgs = canvas.AddComponent<CraftingAndHealthMsgs>();
        msgs.PlayerMessages = messages;
        msgs.MsgText = Label("MsgText", messages.transform);
        Label("MsgTextInteract", canvas.transform).gameObject.tag = "messagetext";
        Label("HelpText", canvas.transform);
        Label("TrapTextInteract", canvas.transform);
        Make<Image>("HandWater", canvas.transform).enabled = false;
        Make<Image>("Hand", canvas.transform).enabled = false;

        // The controls and the status bars: the part of the HUD that the pause menu hides.
        GameObject hud = Make("Hud", canvas.transform);
        game.Hud = hud;

        foreach (string vital in new[] { "Food", "Water", "Warmth", "Dryness", "Stamina", "air" })
        {
            UltimateStatusBar bar = Make<UltimateStatusBar>(vital + "Bar", hud.transform);
            bar.statusName = vital;
            bar.statusImage = Make<Image>(vital + "Fill", bar.transform);
            bar.statusText = Label(vital, bar.transform);
        }

        uGUIMinimap minimap = Make<uGUIMinimap>("Minimap", canvas.transform);
        minimap.gameObject.tag = "Minimap";
        minimap.headerAreaText = Label("MinimapHeader", minimap.transform);
        PlayerMsgManager playerMsgs = Make<PlayerMsgManager>("MiniMapCircle", minimap.transform);
        playerMsgs.gameObject.AddComponent<AudioSource>();
        playerMsgs.MsgText = msgs.MsgText;
        playerMsgs.PlayerMessages = messages;
        playerMsgs.playersounds = new[] { new AudioClip { name = "Eating" } };
    }

    static void BuildInventory(GameScene game)
    {
        GameObject inventory = Make("UltimateInv", game.Canvas.transform);
        inventory.tag = "UltimateInv";
        game.Inventory = inventory.AddComponent<UI_Inventory>();
        game.Inventory.itemPrefabs = game.Items.All;
        game.Inventory.contentsText = Label("InventoryText", inventory.transform);
        inventory.AddComponent<UI_SaveSystem>();
    }

    static void BuildMissionCanvas(GameScene game)
    {
        GameObject canvas = Make("missioncanvas");
        canvas.tag = "missioncanvas";
        game.Missions = canvas.AddComponent<CraftingMissions>();
        game.Missions.TreasureCratesFoundText = Label("TreasureCratesFoundText", canvas.transform);
        game.Missions.Missions = Make("MissionsPanel", canvas.transform);
        game.Missions.Missions.SetActive(false);
        // A success panel and a summary tick for each of the 26 missions, by the scripts' index.
        game.Missions.MissionSucces = new GameObject[26];
        game.Missions.CompleteTicks = new GameObject[26];
        for (int i = 0; i < 26; i++)
        {
            game.Missions.MissionSucces[i] = Make("MissionSuccess" + i, canvas.transform);
            game.Missions.MissionSucces[i].SetActive(false);
            game.Missions.CompleteTicks[i] = Make("CompleteTick" + i, game.Missions.Missions.transform);
            game.Missions.CompleteTicks[i].SetActive(false);
        }
    }

    static void BuildShop(GameScene game)
    {
        GameObject shop = Make("Shop");
        Shopping shopping = shop.AddComponent<Shopping>();
        // The shop menu's script runs only while the shop is open (NewOpenCloseShop).
        shopping.enabled = false;
        shop.AddComponent<NewOpenCloseShop>().shop = shop;
        shopping.CoinsText = Label("CoinsText", game.Canvas.transform);
        shopping.CashSound = Sound("CashSound", shop.transform);
        shopping.UltimateInventoryPro = game.Inventory.gameObject;
        shopping.player = game.Player;
        shopping.SpawnPos = Make("ShopSpawnPos", shop.transform);
        Items items = game.Items;
        shopping.WoodPlank = items["Wood Plank"];
        shopping.LogPickup = items["Wood Log"];
        shopping.Stone = items["Rocks"];
        shopping.Metal = items["Metal"];
        shopping.Cloth = items["Cloth"];
        shopping.Medkit = items["Medkit"];
        shopping.GreenApple = items["Apple"];
        shopping.PurifiedWaterBottle = items["Water Bottle"];
        shopping.FizzyLoca = items["Fizzy Loca"];
        shopping.Fuel = items["Bio Fuel"];
        shopping.Hammer = items["Hammer"];
        shopping.Axe = items["Axe"];
        shopping.Pickaxe = items["Pickaxe"];
        shopping.Pistol = items["Pistol"];
        shopping.PistolBullets = items["Pistol Ammo"];
        game.Shop = shopping;

        GameObject trigger = Make("ShopTrigger", shop.transform);
        trigger.AddComponent<BoxCollider>().isTrigger = true;
        trigger.AddComponent<isplayershoppingtrigger>().Shop = shop;
    }

    /// <summary>The level, the starter backpack and the old camp.</summary>
    static void BuildCamp(GameScene game)
    {
        GameObject level = Prefab("Level");
        Make<Terrain>("Terrain", level.transform).terrainData = new TerrainData();
        SceneStart sceneStart = Make<SceneStart>("SceneStart");
        sceneStart.thisobj = sceneStart.gameObject;
        sceneStart.Level = level;
        sceneStart.SceneObjectsToEnable = new GameObject[0];
        sceneStart.SceneObjectsToDisable = new[] { Make("LoadingCamera") };

        Make<TransformEx>("DeadAnimals").gameObject.tag = "DeadAnimals";

        // The backpack: the starter kit, given once per save.
        GameObject bag = Make("Backpack");
        bag.AddComponent<BoxCollider>().isTrigger = true;
        BackpackCheckPickup backpack = bag.AddComponent<BackpackCheckPickup>();
        backpack.Bag = bag;
        backpack.BagButton = Make("BagButton", game.Hud.transform);
        backpack.BagButton.SetActive(false);
        backpack.PickupButton = Button("PickupBackpackButton", game.Hud.transform, backpack.TakeBackPack).gameObject;
        backpack.PickupButton.SetActive(false);
        Items items = game.Items;
        backpack.Pistol = items["Pistol"];
        backpack.PistolAmmo = items["Pistol Ammo"];
        backpack.MedKit = items["Medkit"];
        backpack.Cloth = items["Cloth"];
        backpack.Apple = items["Apple"];
        backpack.WaterBottle = items["Water Bottle"];
        backpack.EmptyWaterBottle = items["Empty Water Bottle"];
        backpack.log = items["Wood Log"];
        backpack.plank = items["Wood Plank"];
        backpack.stone = items["Rocks"];
        backpack.metal = items["Metal"];
        backpack.rolacola = items["Fizzy Loca"];
        backpack.hammer = items["Hammer"];
        backpack.axe = items["Axe"];
        backpack.pickaxe = items["Pickaxe"];

        GameObject camp = Make("OldCamp");
        camp.transform.position = new Vector3(120f, 2f, -40f);
        GameObject zone = Make("OldCampZone", camp.transform);
        zone.AddComponent<BoxCollider>().isTrigger = true;
        zone.AddComponent<ZoneChanger>().zoneName = "Old Camp";
        GameObject sign = Make("CampSign", camp.transform);
        sign.AddComponent<BoxCollider>().isTrigger = true;
        AnyObjectInfoTrigger info = sign.AddComponent<AnyObjectInfoTrigger>();
        info.ShowInfo = "Old camp: search the crates";
        info.Hidenfo = "";
    }

    /// <summary>The pause menu (save, main menu, quit, settings) and the load panel of a saved game.</summary>
    static PauseGame BuildMenus(GameScene game)
    {
        GameObject canvas = game.Canvas;
        HasSavedaGameCheck saved = Make<HasSavedaGameCheck>("HasSaved");
        LevelManagerandRateGame levels = Make<LevelManagerandRateGame>("LevelManager");
        levels.HasSaved = saved.gameObject;

        PauseGame pause = canvas.AddComponent<PauseGame>();
        pause.GameCanvas = canvas;
        pause.player = game.Player;
        pause.HasSaved = saved.gameObject;
        pause.stufftodisable = new[] { game.Hud };
        pause.pause = Button("PauseButton", canvas.transform, pause.Pause).gameObject;

        pause.PauseMenuCanvas = Make("PauseMenu", canvas.transform);
        Transform menu = pause.PauseMenuCanvas.transform;
        Button("ResumeButton", menu, pause.UnPause);
        ShowSaveLoadImg saveLoadImg = Make<ShowSaveLoadImg>("SaveLoadImg", canvas.transform);
        saveLoadImg.SaveImg = Make<Image>("SaveImg", saveLoadImg.transform).gameObject;
        saveLoadImg.LoadImg = Make<Image>("LoadImg", saveLoadImg.transform).gameObject;
        saveLoadImg.SaveImg.SetActive(false);
        saveLoadImg.LoadImg.SetActive(false);
        SavePlayer position = game.Player.GetComponent<SavePlayer>();
        PlayerVitalsExample vitals = game.Player.GetComponent<PlayerVitalsExample>();
        SaveLoadAmmo ammo = game.Player.GetComponent<SaveLoadAmmo>();
        UI_SaveSystem inventory = game.Inventory.GetComponent<UI_SaveSystem>();
        game.Save = Button("SaveButton", menu, position.SavePosition, vitals.SaveVitals, ammo.SaveAllAmmo,
            inventory.SaveInventory, saved.saved, saveLoadImg.ShowSaveImg);
        // Back to the menu through the loading screen, with time and sound running again.
        Button("MainMenuButton", menu, pause.loadSavedGame);
        Button("QuitButton", menu, levels.QuitGame);
        MouseSensitivity settings = Make<MouseSensitivity>("Settings", menu);
        settings.AdvancedPlayerMobile = game.Player;
        settings.hSlider = Make<Slider>("LookSensitivity", settings.transform);
        settings.zSlider = Make<Slider>("ZoomSensitivity", settings.transform);
        settings.hSlider.minValue = settings.zSlider.minValue = 0.5f;
        settings.hSlider.maxValue = settings.zSlider.maxValue = 10f;
        pause.PauseMenuCanvas.SetActive(false);

        // A saved game opens paused on this panel (PauseGame.Start); Load puts the game back.
        pause.LoadSceneDataCanvas = Make("LoadPanel", canvas.transform);
        game.Load = Button("LoadButton", pause.LoadSceneDataCanvas.transform, position.LoadPosition, ammo.LoadAllAmmo,
            saveLoadImg.ShowLoadImg, pause.UnPause);
        pause.LoadSceneDataCanvas.SetActive(false);
        return pause;
    }

    /// <summary>The start of play: the Start button, then Enableinv's countdown.</summary>
    static void BuildStart(GameScene game)
    {
        GameObject countdown = Make("StartingText", game.Canvas.transform);
        Enableinv enable = game.Canvas.AddComponent<Enableinv>();
        enable.inv = game.Inventory.gameObject;
        enable.player = game.Player;
        enable.txt = countdown;
        enable.Starttxt = Label("Starttxt", countdown.transform);
        countdown.SetActive(false);

        GameObject panel = Make("StartPanel", game.Canvas.transform);
        GameStart start = panel.AddComponent<GameStart>();
        start.startgame = panel;
        Button("StartButton", panel.transform, start.strtgame, enable.startplayer);
    }
}
