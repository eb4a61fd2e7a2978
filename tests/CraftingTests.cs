using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// Crafting: lighting campfires, cooking and boiling on them, the campfire and furnace panels, the
/// old furnace, the workbench, filling bottles and the developer craft menu.
/// </summary>
public class CraftingTests : GameTest
{
    const int BowDrillId = 7, RawMeatId = 10, CookedMeatId = 11, RawFishId = 12, CookedFishId = 13,
        DirtyWaterId = 14, CleanWaterId = 15, LogId = 16, CharcoalId = 17, OreId = 18, MetalId = 19,
        SulfurOreId = 20, SulfurId = 21;

    CraftingAndHealthMsgs m_Hud;
    UI_Inventory m_Inventory;
    GameObject m_Player;

    // What every crafting scene holds: the HUD canvas with its message text (found by the name
    // MsgText), the player's inventory, the player, and the bin that used items go to.
    void World()
    {
        m_Hud = Make<CraftingAndHealthMsgs>("GameCanvas");
        m_Hud.tag = "GameCanvas";
        m_Hud.gameObject.AddComponent<CookingSmeltingInfo>();
        m_Hud.PlayerMessages = Make("PlayerMessages", m_Hud.transform);
        m_Hud.PlayerMessages.AddComponent<Image>();
        m_Hud.MsgText = Label("MsgText", m_Hud.transform);
        m_Inventory = Make<UI_Inventory>("UltimateInventoryPro");
        m_Inventory.tag = "UltimateInv";
        m_Player = Make("Player");
        m_Player.tag = "Player";
        m_Player.AddComponent<BoxCollider>();
        Make("DeadAnimals").tag = "DeadAnimals";
    }

    // The player's vitals (its own frame-by-frame drain left off): the fire's warmth shows on isAtFire.
    PlayerVitalsExample Vitals()
    {
        Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        PlayerVitalsExample vitals = m_Player.AddComponent<PlayerVitalsExample>();
        vitals.enabled = false;
        return vitals;
    }

    // The mission canvas, whose success panels the crafting missions show.
    static CraftingMissions Missions()
    {
        CraftingMissions missions = Make<CraftingMissions>("MissionCanvas");
        missions.tag = "missioncanvas";
        missions.MissionSucces = Hidden("MissionSucces", 8);
        return Wire(missions);
    }

    // An object thrown into a trigger: tagged, with a collider and a rigidbody.
    static Collider Thrown(string tag, string name = null, int id = -1)
    {
        GameObject go = Make(name ?? tag);
        go.tag = tag;
        go.AddComponent<Rigidbody>();
        if (id >= 0)
            go.AddComponent<UI_Item>().itemID = id;
        return go.AddComponent<BoxCollider>();
    }

    // A thrown resource that the trigger sends to the bin.
    static Collider Binnable(string tag)
    {
        Collider c = Thrown(tag);
        c.gameObject.AddComponent<PassToBin>().BinIt = c.gameObject;
        return c;
    }

    static void Enter(Component trigger, Component other)
    {
        Enter(trigger.gameObject, other);
    }

    static void Enter(GameObject trigger, Component other)
    {
        trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    static GameObject[] Hidden(string name, int count, bool button = false)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = button ? Button(name + i).gameObject : Make(name + i);
            objects[i].SetActive(false);
        }
        return objects;
    }

    static bool Shown(GameObject go)
    {
        return go.activeSelf;
    }

    static bool Pressable(GameObject button)
    {
        return button.activeSelf && button.GetComponent<Button>().enabled;
    }

    // A campfire's lit parts, as SparkFire and SparkFireNew find them on the dynamic fire.
    static GameObject DynamicFire(bool lit)
    {
        GameObject fire = Make("DynamicCampFire");
        fire.AddComponent<BoxCollider>().enabled = lit;
        FireBurning burning = fire.AddComponent<FireBurning>();
        burning.DynamicCampFire = fire;
        burning.CraftedCampfire = Make("CraftedCampfire");
        burning.CraftedCampfire.AddComponent<vp_Remover>().enabled = false;
        Wire(burning).enabled = lit;
        fire.AddComponent<PlayerVitalsFire>().enabled = lit;
        Wire(fire.AddComponent<CookingTrigger>()).enabled = lit;
        Wire(fire.AddComponent<CookingTriggerFish>()).enabled = lit;
        CookingPotTrigger pot = fire.AddComponent<CookingPotTrigger>();
        pot.DynamicCampFire = fire;
        Wire(pot).enabled = lit;
        Wire(fire.AddComponent<BoilWaterTrigger>()).enabled = lit;
        return fire;
    }

    // --- 1. Lighting a fire ---

    [Fact]
    public void BowDrillDroppedInTheCampfireLightsItAndACopyGoesBackToTheInventory()
    {
        World();
        GameObject fire = DynamicFire(false);
        GameObject bowDrill = Item("BowDrill", BowDrillId);
        SparkFire spark = Make<SparkFire>("SparkTrigger");
        spark.DynamicCampFire = fire;
        spark.FireTrigger = spark.gameObject;
        spark.bowdrill = bowDrill;
        spark.ShowInfo = "Use a Bow Drill";
        spark.Hidenfo = "";
        Wire(spark);
        PlayerLoop.Tick(0.02f);

        Walk("SparkTrigger", true);
        Assert.Equal("Use a Bow Drill", m_Hud.MsgText.text);
        Collider drill = Thrown("BowDrill", "BowDrill", BowDrillId);
        Enter(spark, drill);

        Assert.Equal("CampFire", fire.tag);
        foreach (Behaviour part in new Behaviour[] { fire.GetComponent<FireBurning>(), fire.GetComponent<PlayerVitalsFire>(),
            fire.GetComponent<CookingTrigger>(), fire.GetComponent<CookingTriggerFish>(), fire.GetComponent<CookingPotTrigger>(),
            fire.GetComponent<BoilWaterTrigger>() })
            Assert.True(part.enabled, part.GetType().Name);
        Assert.True(fire.GetComponent<BoxCollider>().enabled);
        Assert.False(spark.gameObject.activeSelf);
        Assert.Equal("", m_Hud.MsgText.text);
        Assert.Same(spark.Binit.transform, drill.transform.parent);

        PlayerLoop.Tick(0.02f);
        Assert.Equal(1, m_Inventory.CountItem(BowDrillId));
        // The copy is what the inventory took: the prefab stays a prefab, no stray copy lies about.
        Assert.Equal("Prefabs", bowDrill.transform.parent.name);
        Assert.Null(GameObject.Find("BowDrill(Clone)"));
    }

    [Fact]
    public void BowDrillInTheCraftedCampfirePlaysTheIgnitionThenSwapsInTheLitFire()
    {
        World();
        Camera fpsCamera = Make<Camera>("FPSCamera");
        Make<Camera>("WeaponCamera");
        GameObject fire = DynamicFire(false);
        GameObject crafted = Make("CraftedCampFire");
        crafted.AddComponent<BoxCollider>();
        crafted.AddComponent<CampfireItemPlacementTrigger>();
        SparkFireNew spark = Make<SparkFireNew>("FireTrigger");
        spark.gameObject.AddComponent<BoxCollider>();
        spark.DynamicCampFire = fire;
        spark.CraftedCampFire = crafted;
        spark.FireTrigger = spark.gameObject;
        Wire(spark);
        spark.ignitefireman.SetActive(false);
        spark.bowdrillpos.transform.position = new Vector3(1f, 0f, 2f);
        PlayerLoop.Tick(0.02f);

        Collider drill = Thrown("BowDrill");
        Enter(spark, drill);
        PlayerLoop.Tick(0.02f);
        Assert.True(spark.ignitefireman.activeSelf);
        Assert.False(fpsCamera.enabled);
        Assert.Equal(new Vector3(1f, 0f, 2f), drill.transform.position);
        Assert.Null(drill.transform.parent);
        Assert.NotEqual("CampFire", fire.tag);

        PlayerLoop.Run(2.1f);
        Assert.Equal("CampFire", fire.tag);
        Assert.False(crafted.GetComponent<BoxCollider>().enabled);
        Assert.False(crafted.GetComponent<CampfireItemPlacementTrigger>().enabled);
        Assert.True(fire.GetComponent<BoxCollider>().enabled);
        Assert.True(fire.GetComponent<FireBurning>().enabled);
        Assert.True(fire.GetComponent<CookingTrigger>().enabled);
        Assert.False(spark.GetComponent<BoxCollider>().enabled);

        PlayerLoop.Run(3f);
        Assert.True(fpsCamera.enabled);
        Assert.False(spark.ignitefireman.activeSelf);
        Assert.False(spark.gameObject.activeSelf);
    }

    // --- 2. Cooking on the fire ---

    [Fact]
    public void CraftedCampfireHoldsMeatFishAndPotOnTheirSpits()
    {
        World();
        CampfireItemPlacementTrigger place = Wire(Make<CampfireItemPlacementTrigger>("CraftedCampFire"));
        Collider meat = Thrown("Rawmeat"), fish = Thrown("RawFish"), pot = Thrown("MetalPot");
        place.CkPos2.transform.position = new Vector3(0f, 1f, 0f);

        foreach (Collider item in new[] { meat, fish, pot })
            Enter(place, item);

        Assert.Same(place.CkPos1.transform, meat.transform.parent);
        Assert.Same(place.CkPos2.transform, fish.transform.parent);
        Assert.Same(place.CkPos4.transform, pot.transform.parent);
        Assert.Equal(new Vector3(0f, 1f, 0f), fish.transform.position);
        Assert.True(meat.GetComponent<Rigidbody>().isKinematic && pot.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void RawMeatOnTheLitFireCooksInFortySeconds()
    {
        World();
        GameObject fire = DynamicFire(true);
        Collider meat = Thrown("Rawmeat");
        IsFoodOnTheCampfire food = meat.gameObject.AddComponent<IsFoodOnTheCampfire>();
        food.CookedMsg = "Meat Cooked";
        food.CookedMeat = Make("CookedMeat", meat.transform);
        food.CookingFlames = Make("CookingFlames", meat.transform);
        food.CookedMeat.SetActive(false);
        food.CookingFlames.SetActive(false);
        PlayerLoop.Tick(0.02f);

        Enter(fire, meat);
        Assert.Same(fire.GetComponent<CookingTrigger>().CkPos1.transform, meat.transform.parent);
        Assert.True(meat.GetComponent<Rigidbody>().isKinematic);

        PlayerLoop.Run(20.1f);
        Assert.True(food.CookingFlames.activeSelf);
        PlayerLoop.Run(17f);
        Assert.Equal("Meat Cooked", m_Hud.MsgText.text);
        Assert.False(food.CookedMeat.activeSelf);
        GameObject cooked = food.CookedMeat;
        PlayerLoop.Run(3f);
        Assert.True(meat == null);
        Assert.True(cooked.activeInHierarchy);
    }

    [Fact]
    public void RawFishOnTheLitFireCooksInTwentyNineSecondsAndReportsTheFishMission()
    {
        World();
        CraftingMissions missions = Missions();
        GameObject fire = DynamicFire(true);
        Collider fish = Thrown("RawFish");
        IsFishonCampfire food = fish.gameObject.AddComponent<IsFishonCampfire>();
        food.CookedMsg = "Fish Cooked";
        food.CookedFish = Make("CookedFish", fish.transform);
        food.CookedFish.AddComponent<FishCooked>();
        food.CookingFlames = Make("CookingFlames", fish.transform);
        food.CookedFish.SetActive(false);
        food.CookingFlames.SetActive(false);
        PlayerLoop.Tick(0.02f);

        Enter(fire, fish);
        Assert.Same(fire.GetComponent<CookingTriggerFish>().CkPos2.transform, fish.transform.parent);

        PlayerLoop.Run(16.1f);
        Assert.True(food.CookingFlames.activeSelf);
        PlayerLoop.Run(10f);
        Assert.Equal("Fish Cooked", m_Hud.MsgText.text);
        GameObject cooked = food.CookedFish;
        PlayerLoop.Run(3f);
        Assert.True(fish == null);
        Assert.True(cooked.activeInHierarchy);

        PlayerLoop.Tick(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("CookFish"));
        Assert.True(missions.MissionSucces[5].activeSelf);
    }

    // --- 3. Boiling water ---

    // A dirty bottle that boils into the purified bottle it holds (which reports the mission).
    static IsBottleInfire DirtyBottle()
    {
        IsBottleInfire bottle = Thrown("Dirtybtl").gameObject.AddComponent<IsBottleInfire>();
        bottle.CookedMsg = "Water Purified";
        bottle.PurifiedWaterBottle = Make("PurifiedWater", bottle.transform);
        bottle.PurifiedWaterBottle.AddComponent<BoiledWater>();
        bottle.PurifiedWaterBottle.SetActive(false);
        return bottle;
    }

    [Fact]
    public void DirtyBottleInThePotOnTheFireBoilsIntoPurifiedWater()
    {
        World();
        CraftingMissions missions = Missions();
        GameObject fire = DynamicFire(true);
        BoilWaterTrigger boil = fire.GetComponent<BoilWaterTrigger>();
        Collider pot = Thrown("MetalPot");
        IsBottleInfire bottle = DirtyBottle();
        PlayerLoop.Tick(0.02f);
        Assert.False(boil.enabled);

        Enter(fire, pot);
        PlayerLoop.Tick(0.02f);
        Assert.Same(fire.GetComponent<CookingPotTrigger>().CkPos4.transform, pot.transform.parent);
        Assert.True(boil.enabled && boil.FireHasPot);

        Enter(fire, bottle);
        Assert.Same(boil.CkPos3.transform, bottle.transform.parent);
        GameObject purified = bottle.PurifiedWaterBottle;
        PlayerLoop.Run(27.1f);
        Assert.Equal("Water Purified", m_Hud.MsgText.text);
        Assert.False(purified.activeSelf);
        PlayerLoop.Run(3f);
        Assert.True(bottle == null);
        Assert.True(purified.activeInHierarchy);

        PlayerLoop.Tick(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("BoilWater"));
        Assert.True(missions.MissionSucces[6].activeSelf);
    }

    [Fact]
    public void TakingThePotOffTheFireStopsBottlesGoingIn()
    {
        World();
        GameObject fire = DynamicFire(true);
        CookingPotTrigger potTrigger = fire.GetComponent<CookingPotTrigger>();
        BoilWaterTrigger boil = fire.GetComponent<BoilWaterTrigger>();
        Collider pot = Thrown("MetalPot");
        potTrigger.pot = pot.gameObject;
        TakePotTrigger take = Make<TakePotTrigger>("TakePotTrigger");
        take.DynamicCampFire = fire;
        take.ShowInfo = "Take the pot";
        take.Hidenfo = "";
        IsBottleInfire bottle = DirtyBottle();
        PlayerLoop.Tick(0.02f);

        // A bottle before the pot is ignored.
        Enter(fire, bottle);
        Assert.Null(bottle.transform.parent);

        Enter(fire, pot);
        PlayerLoop.Tick(0.02f);
        Walk("TakePotTrigger", true);
        Assert.Equal("Take the pot", m_Hud.MsgText.text);
        Input.SetKey(KeyCode.E, true);
        PlayerLoop.Tick(0.02f);
        PlayerLoop.Tick(0.02f);

        Assert.False(pot.gameObject.activeSelf);
        Assert.Null(pot.transform.parent);
        Assert.False(boil.enabled || boil.FireHasPot);
        Enter(fire, bottle);
        Assert.Null(bottle.transform.parent);
        // The pot taken off on purpose is not snapped back on.
        Enter(fire, pot);
        Assert.Null(pot.transform.parent);
        Walk("TakePotTrigger", false);
        Assert.Equal("", m_Hud.MsgText.text);
    }

    // --- 4. The fire burns down ---

    [Fact]
    public void FireBurnsItsLogsDownThenLeavesAshAndGoesOut()
    {
        World();
        GameObject fire = DynamicFire(true);
        FireBurning burning = fire.GetComponent<FireBurning>();
        burning.FireWoodLit = 110f;
        m_Hud.GetComponent<CookingSmeltingInfo>().FireReadyForCooking = true;
        burning.Ashpile.SetActive(false);
        PlayerLoop.Tick(0.02f);
        PlayerLoop.Tick(0.02f);

        Assert.Equal("Time Left:110", burning.FireWoodLitText.text);
        Assert.True(burning.FireEffects.activeSelf);
        Assert.True(burning.burntlog7.activeSelf && !burning.normallog7.activeSelf);
        Assert.True(burning.normallog8.activeSelf && !burning.burntlog8.activeSelf);

        PlayerLoop.Run(15f);
        Assert.Equal("Time Left:95", burning.FireWoodLitText.text);
        Assert.True(burning.burntlog8.activeSelf && !burning.normallog8.activeSelf);
        Assert.True(burning.normallog9.activeSelf);

        PlayerLoop.Run(100f);
        Assert.True(burning.Ashpile.activeSelf && burning.BurntWood2.activeSelf);
        Assert.False(burning.FireEffects.activeSelf || burning.FireWood.activeSelf || burning.BurntWood.activeSelf);
        Assert.False(fire.GetComponent<PlayerVitalsFire>().enabled || fire.GetComponent<CookingTrigger>().enabled
            || fire.GetComponent<BoilWaterTrigger>().enabled || burning.enabled);
        Assert.False(m_Hud.GetComponent<CookingSmeltingInfo>().FireReadyForCooking);
        Assert.True(burning.CraftedCampfire.GetComponent<vp_Remover>().enabled);
        GameObject crafted = burning.CraftedCampfire;
        PlayerLoop.Run(10.1f);
        Assert.True(crafted == null);
    }

    [Fact]
    public void PlacedCampfireInteractionTogglesItsFire()
    {
        SimpleCampfire campfire = Make<SimpleCampfire>("Campfire");
        campfire.FireLight = campfire.gameObject.AddComponent<Light>();
        campfire.FireAudioSource = campfire.gameObject.AddComponent<AudioSource>();
        campfire.FireParticles = new[] { Make<ParticleSystem>("Flames") };
        campfire.FireParticles[0].Play();

        campfire.Interaction();
        Assert.False(campfire.FireLight.enabled || campfire.FireAudioSource.enabled || campfire.FireParticles[0].isPlaying);
        campfire.Interaction();
        Assert.True(campfire.FireLight.enabled && campfire.FireAudioSource.enabled && campfire.FireParticles[0].isPlaying);
    }

    // --- 5. The campfire panel ---

    // The campfire's trigger with its panel: slot buttons (hidden until used), the log and charcoal
    // models and buttons, the item prefabs it hands back, and the dynamic fire it lights.
    CampFireCookingInventory CampfirePanel()
    {
        CampFireCookingInventory camp = Make<CampFireCookingInventory>("CampfireTrigger");
        camp.gameObject.AddComponent<AudioSource>();
        camp.DynamicCampFire = DynamicFire(false);
        camp.RawMeatButtons = Hidden("RawMeat", 6, true);
        camp.CookedMeatButtons = Hidden("CookedMeat", 6, true);
        camp.MeatOnfireModels = Hidden("MeatModel", 6);
        camp.RawFishButtons = Hidden("RawFish", 4, true);
        camp.CookedFishButtons = Hidden("CookedFish", 4, true);
        camp.FishOnfireModels = Hidden("FishModel", 4);
        camp.DirtyWaterButtons = Hidden("DirtyWater", 4, true);
        camp.CleanWaterButtons = Hidden("CleanWater", 4, true);
        camp.WaterOnfireModels = Hidden("WaterModel", 4);
        camp.Logs = Hidden("LogModel", 9);
        foreach (GameObject log in camp.Logs)
            log.SetActive(true);
        camp.BurntLogs = Hidden("BurntLog", 9);
        camp.CharcoalButtons = Hidden("Charcoal", 9, true);
        camp.LogsButtons = new[] { Button("LogsButton").gameObject };
        camp.rMeat = Item("Raw Meat", RawMeatId);
        camp.Meat = Item("Cooked Meat", CookedMeatId);
        camp.rFish = Item("Raw Fish", RawFishId);
        camp.Fish = Item("Cooked Fish", CookedFishId);
        camp.dWater = Item("Dirty Water", DirtyWaterId);
        camp.Water = Item("Clean Water", CleanWaterId);
        camp.Log = Item("Log", LogId);
        camp.Charcoal = Item("Charcoal", CharcoalId);
        Wire(camp);
        foreach (GameObject hidden in new[] { camp.openbtn, camp.CampfireIvnentoryPanel, camp.FireEffects, camp.NoWoodTXT })
            hidden.SetActive(false);
        return camp;
    }

    [Fact]
    public void CampfirePanelCooksMeatWhileLitAndHandsItBackCooked()
    {
        World();
        PlayerVitalsExample vitals = Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        PlayerLoop.Tick(0.02f);

        Walk("CampfireTrigger", true);
        Assert.True(camp.openbtn.activeSelf);
        camp.OpenFireInv();
        Assert.True(camp.CampfireIvnentoryPanel.activeSelf);
        Collider meat = Thrown("Rawmeat");
        Enter(camp, meat);
        Assert.True(Pressable(camp.RawMeatButtons[0]) && camp.MeatOnfireModels[0].activeSelf);
        PlayerLoop.Run(5f);
        Assert.Equal("", camp.MeatSlot0txt.text);

        camp.IgniteFire();
        Assert.True(camp.FireEffects.activeSelf);
        Assert.Equal("CampFire", camp.DynamicCampFire.tag);
        Assert.True(camp.DynamicCampFire.GetComponent<BoxCollider>().enabled);
        Assert.True(vitals.isAtFire);
        Assert.Equal("20", camp.MeatSlot0txt.text);
        Assert.False(Pressable(camp.RawMeatButtons[0]));
        PlayerLoop.Run(10.5f);
        Assert.Equal("10", camp.MeatSlot0txt.text);
        PlayerLoop.Run(11f);
        Assert.False(camp.RawMeatButtons[0].activeSelf);
        Assert.True(Pressable(camp.CookedMeatButtons[0]));

        camp.TakeMeat0();
        Assert.Equal(1, m_Inventory.CountItem(CookedMeatId));
        Assert.False(camp.CookedMeatButtons[0].activeSelf || camp.MeatOnfireModels[0].activeSelf);
        camp.CloseFireInv();
        PlayerLoop.Tick(0.02f);
        Assert.True(meat == null);
        Assert.False(camp.CampfireIvnentoryPanel.activeSelf);
    }

    [Fact]
    public void PuttingTheCampfireOutLeavesMeatRawAndRelightingStartsItOver()
    {
        World();
        PlayerLoop.Tick(0.02f);
        PlayerVitalsExample vitals = Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        PlayerLoop.Tick(0.02f);

        camp.IgniteFire();
        Enter(camp, Thrown("Rawmeat"));
        PlayerLoop.Run(5.5f);
        Assert.Equal("15", camp.MeatSlot0txt.text);
        camp.ExtinguishFire();
        Assert.False(camp.FireEffects.activeSelf || vitals.isAtFire);
        PlayerLoop.Run(1.5f);
        Assert.Equal("", camp.MeatSlot0txt.text);
        Assert.True(Pressable(camp.RawMeatButtons[0]));

        camp.IgniteFire();
        Assert.Equal("20", camp.MeatSlot0txt.text);
        camp.ExtinguishFire();
        PlayerLoop.Run(30f);
        Assert.False(camp.CookedMeatButtons[0].activeSelf);
        camp.GiveRawMeat0();
        Assert.Equal(1, m_Inventory.CountItem(RawMeatId));
        Assert.False(camp.RawMeatButtons[0].activeSelf);
    }

    [Fact]
    public void CampfirePanelFishAndWaterSlotsCookAndReportTheirMissions()
    {
        World();
        CraftingMissions missions = Missions();
        Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        PlayerLoop.Tick(0.02f);

        Enter(camp, Thrown("RawFish"));
        Enter(camp, Thrown("Dirtybtl"));
        Assert.True(camp.RawFishButtons[0].activeSelf && camp.DirtyWaterButtons[0].activeSelf);
        camp.IgniteFire();
        Assert.Equal("10", camp.FishSlot0txt.text);
        Assert.Equal("20", camp.WaterSlot0txt.text);
        PlayerLoop.Run(11.5f);
        Assert.True(camp.CookedFishButtons[0].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("CookFish"));
        Assert.True(missions.MissionSucces[5].activeSelf);

        missions.Close();
        PlayerLoop.Run(10.5f);
        Assert.True(camp.CleanWaterButtons[0].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("BoilWater"));
        missions.Close();
        camp.TakeFish0();
        camp.TakeCleanWater0();
        Assert.Equal(1, m_Inventory.CountItem(CookedFishId));
        Assert.Equal(1, m_Inventory.CountItem(CleanWaterId));
    }

    [Fact]
    public void CampfireMeatSlotsHoldSixAndTheSeventhGoesBackRaw()
    {
        World();
        CampFireCookingInventory camp = CampfirePanel();
        PlayerLoop.Tick(0.02f);

        for (int i = 0; i < 7; i++)
            Enter(camp, Thrown("Rawmeat"));

        Assert.All(camp.RawMeatButtons, button => Assert.True(button.activeSelf));
        Assert.Equal(1, m_Inventory.CountItem(RawMeatId));
    }

    [Fact]
    public void CampfireLogsBurnIntoCharcoalThenTheFireGoesOutUntilALogIsAdded()
    {
        World();
        PlayerVitalsExample vitals = Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        PlayerLoop.Tick(0.02f);

        camp.IgniteFire();
        // The fire still has wood: a log thrown in comes back to the inventory.
        Enter(camp, Thrown("logs"));
        Assert.Equal(1, m_Inventory.CountItem(LogId));
        PlayerLoop.Run(50.1f);
        Assert.False(camp.Logs[0].activeSelf);
        Assert.True(camp.BurntLogs[0].activeSelf && camp.CharcoalButtons[0].activeSelf);
        Assert.True(camp.Logs[1].activeSelf);
        camp.TakeCharCoal0();
        Assert.Equal(5, m_Inventory.CountItem(CharcoalId));
        Assert.False(camp.CharcoalButtons[0].activeSelf);

        PlayerLoop.Run(351f);
        Assert.True(camp.CharcoalButtons[7].activeSelf);
        Assert.True(camp.NoWoodTXT.activeSelf);
        Assert.False(camp.Firelit || camp.FireEffects.activeSelf || vitals.isAtFire || camp.LogsButtons[0].activeSelf);
        camp.IgniteFire();
        Assert.False(camp.Firelit);

        Enter(camp, Thrown("logs"));
        Assert.Equal(1, m_Inventory.CountItem(LogId));
        Assert.False(camp.NoWoodTXT.activeSelf);
        Assert.True(camp.Logs[7].activeSelf && camp.LogsButtons[0].activeSelf);
        Assert.True(camp.GetComponent<AudioSource>().isPlaying);
        camp.IgniteFire();
        Assert.True(camp.FireEffects.activeSelf);
    }

    // --- 6. The furnaces ---

    // The stone furnace's trigger with its panel: ore and product slot buttons, charcoal buttons,
    // the item prefabs it hands back, and the fire object it lights.
    NewFurnace FurnacePanel()
    {
        NewFurnace furnace = Make<NewFurnace>("FurnaceTrigger");
        furnace.gameObject.AddComponent<AudioSource>();
        furnace.DynamicCampFire = DynamicFire(false);
        furnace.MetalOreButtons = Hidden("MetalOre", 6, true);
        furnace.MetalButtons = Hidden("Metal", 6, true);
        furnace.SulfurOreButtons = Hidden("SulfurOre", 6, true);
        furnace.SulfurButtons = Hidden("Sulfur", 6, true);
        furnace.CharcoalButtons = Hidden("Charcoal", 9, true);
        furnace.LogsButtons = new[] { Button("LogsButton").gameObject };
        furnace.Metalore = Item("Metal Ore", OreId);
        furnace.Metal = Item("Metal", MetalId);
        furnace.SulfurOre = Item("Sulfur Ore", SulfurOreId);
        furnace.Sulfur = Item("Sulfur", SulfurId);
        furnace.Log = Item("Log", LogId);
        furnace.Charcoal = Item("Charcoal", CharcoalId);
        furnace.Rocksound = Make<AudioSource>("Rocksound").gameObject;
        Wire(furnace);
        foreach (GameObject hidden in new[] { furnace.openbtn, furnace.FurnaceIvnentoryPanel, furnace.FireEffects, furnace.NoWoodTXT })
            hidden.SetActive(false);
        return furnace;
    }

    [Fact]
    public void FurnacePanelSmeltsOreWhileLitAndHandsTheBarsBack()
    {
        World();
        PlayerVitalsExample vitals = Vitals();
        NewFurnace furnace = FurnacePanel();
        PlayerLoop.Tick(0.02f);

        Walk("FurnaceTrigger", true);
        Assert.True(furnace.openbtn.activeSelf);
        furnace.OpenFireInv();
        Enter(furnace, Thrown("metalore"));
        Enter(furnace, Thrown("sulfurore"));
        Assert.True(furnace.Rocksound.GetComponent<AudioSource>().isPlaying);
        Assert.True(Pressable(furnace.MetalOreButtons[0]) && Pressable(furnace.SulfurOreButtons[0]));
        PlayerLoop.Run(5f);
        Assert.Equal("", furnace.MetalSlot0txt.text);

        furnace.IgniteFire();
        Assert.True(furnace.FireEffects.activeSelf && vitals.isAtFire);
        Assert.Equal("20", furnace.MetalSlot0txt.text);
        Assert.Equal("20", furnace.SulfurSlot0txt.text);
        Assert.False(Pressable(furnace.MetalOreButtons[0]));
        PlayerLoop.Run(21.5f);
        Assert.False(furnace.MetalOreButtons[0].activeSelf || furnace.SulfurOreButtons[0].activeSelf);
        Assert.True(furnace.MetalButtons[0].activeSelf && furnace.SulfurButtons[0].activeSelf);

        furnace.TakeMetal0();
        furnace.TakeSulfur0();
        Assert.Equal(1, m_Inventory.CountItem(MetalId));
        Assert.Equal(1, m_Inventory.CountItem(SulfurId));
        Assert.False(furnace.MetalButtons[0].activeSelf || furnace.SulfurButtons[0].activeSelf);
        Walk("FurnaceTrigger", false);
        Assert.False(furnace.openbtn.activeSelf || furnace.FurnaceIvnentoryPanel.activeSelf);
    }

    [Fact]
    public void FurnacePutOutLeavesOreRawAndFullSlotsSendOreBack()
    {
        World();
        Vitals();
        NewFurnace furnace = FurnacePanel();
        PlayerLoop.Tick(0.02f);

        furnace.IgniteFire();
        Enter(furnace, Thrown("metalore"));
        PlayerLoop.Run(3.5f);
        furnace.ExtinguishFire();
        Assert.False(furnace.FireEffects.activeSelf);
        PlayerLoop.Run(1.5f);
        Assert.Equal("", furnace.MetalSlot0txt.text);
        Assert.True(Pressable(furnace.MetalOreButtons[0]));
        PlayerLoop.Run(20f);
        Assert.False(furnace.MetalButtons[0].activeSelf);
        furnace.GiveRawMetal0();
        Assert.Equal(1, m_Inventory.CountItem(OreId));
        Assert.False(furnace.MetalOreButtons[0].activeSelf);

        for (int i = 0; i < 7; i++)
            Enter(furnace, Thrown("metalore"));
        Assert.Equal(2, m_Inventory.CountItem(OreId));
    }

    [Fact]
    public void FurnaceBurnsOutAfterEightStagesOfCharcoalAndALogRelightsIt()
    {
        World();
        PlayerVitalsExample vitals = Vitals();
        NewFurnace furnace = FurnacePanel();
        PlayerLoop.Tick(0.02f);

        furnace.IgniteFire();
        Enter(furnace, Thrown("logs"));
        Assert.Equal(1, m_Inventory.CountItem(LogId));
        PlayerLoop.Run(50.1f);
        Assert.True(furnace.CharcoalButtons[0].activeSelf && !furnace.CharcoalButtons[1].activeSelf);
        furnace.TakeCharCoal0();
        Assert.Equal(5, m_Inventory.CountItem(CharcoalId));

        PlayerLoop.Run(351f);
        Assert.True(furnace.CharcoalButtons[7].activeSelf && furnace.NoWoodTXT.activeSelf);
        Assert.False(furnace.Furnacelit || furnace.FireEffects.activeSelf || vitals.isAtFire);
        furnace.IgniteFire();
        Assert.False(furnace.Furnacelit);

        Enter(furnace, Thrown("logs"));
        Assert.Equal(1, m_Inventory.CountItem(LogId));
        Assert.True(furnace.LogsButtons[0].activeSelf && !furnace.NoWoodTXT.activeSelf);
        furnace.IgniteFire();
        Assert.True(furnace.FireEffects.activeSelf);
    }

    // The old furnace: its spark trigger on the same object, smelted bars handed out by spawners.
    Furnace OldFurnace()
    {
        Furnace furnace = Make<Furnace>("Furnace");
        furnace.gameObject.AddComponent<BoxCollider>();
        FurnaceSparkTrigger spark = furnace.gameObject.AddComponent<FurnaceSparkTrigger>();
        spark.SmeltFurnace = furnace.gameObject;
        Wire(spark);
        furnace.Smeltfurnace = furnace.gameObject;
        EnemySpawner metal = Make<EnemySpawner>("MetalSpawn");
        metal.Prefab = Item("Metal", MetalId);
        metal.transform.position = new Vector3(3f, 1f, 0f);
        furnace.MetalSpawn = metal.gameObject;
        furnace.SulfurSpawn = Make<EnemySpawner>("SulfurSpawn").gameObject;
        furnace.woodsound = Make<AudioSource>("woodsound").gameObject;
        furnace.RockSound = Make<AudioSource>("RockSound").gameObject;
        furnace.furnacedooropen = Make<AudioSource>("furnacedooropen").gameObject;
        furnace.furnacedoorclose = Make<AudioSource>("furnacedoorclose").gameObject;
        furnace.Blacksmith = Make<Animation>("Blacksmith").gameObject;
        Wire(furnace);
        foreach (GameObject hidden in new[] { furnace.MetalSpawn, furnace.SulfurSpawn, furnace.CharcoalSpawn, furnace.coalslit })
            hidden.SetActive(false);
        return furnace;
    }

    [Fact]
    public void OreDroppedInTheFurnaceIsCountedAndTimed()
    {
        World();
        Furnace furnace = OldFurnace();
        AddOreTrigger chute = Make<AddOreTrigger>("OreChute");
        chute.SmeltFurnace = furnace.gameObject;
        Collider ore = Binnable("metalore"), sulfur = Binnable("sulfurore"), more = Binnable("metalore");
        PlayerLoop.Tick(0.02f);

        Enter(chute, ore);
        Enter(chute, sulfur);
        Enter(chute, more);
        Assert.Equal("2", furnace.MetalOretxt.text);
        Assert.Equal("60%", furnace.MetalOreTimertxt.text);
        Assert.Equal("1", furnace.Sulfurtxt.text);
        Assert.Equal("25%", furnace.SulfurTimertxt.text);
        Assert.Equal(2, furnace.MetalSpawn.GetComponent<EnemySpawner>().MaxObject);
        Assert.Equal("DeadAnimals", ore.transform.parent.name);
        Assert.False(ore.gameObject.activeSelf || sulfur.gameObject.activeSelf);
    }

    [Fact]
    public void FurnaceButtonsShowOnlyWhileThePlayerIsBesideIt()
    {
        World();
        ButtonTrigger near = Make<ButtonTrigger>("FurnaceButtons");
        near.SmeltFurnace = Make<BoxCollider>("Furnace").gameObject;
        near.SmeltFurnace.GetComponent<BoxCollider>().enabled = false;
        near.btns = Hidden("FurnaceButton", 2);
        near.panels = Hidden("FurnacePanel", 1);

        Walk("FurnaceButtons", true);
        Assert.True(near.SmeltFurnace.GetComponent<BoxCollider>().enabled);
        Assert.All(near.btns, button => Assert.True(button.activeSelf));
        near.panels[0].SetActive(true);
        Walk("FurnaceButtons", false);
        Assert.False(near.SmeltFurnace.GetComponent<BoxCollider>().enabled);
        Assert.False(near.btns[0].activeSelf || near.btns[1].activeSelf || near.panels[0].activeSelf);
    }

    [Fact]
    public void FullFurnaceLitByTheBowDrillSmeltsOreAndHandsOutTheBar()
    {
        World();
        Furnace furnace = OldFurnace();
        AddOreTrigger chute = Make<AddOreTrigger>("OreChute");
        chute.SmeltFurnace = furnace.gameObject;
        Collider ore = Binnable("metalore");
        Collider[] logs = new Collider[5];
        for (int i = 0; i < logs.Length; i++)
            logs[i] = Binnable("logs");
        PlayerLoop.Tick(0.02f);

        for (int i = 0; i < 4; i++)
            Enter(furnace, logs[i]);
        Enter(furnace, Thrown("BowDrill"));
        PlayerLoop.Tick(0.02f);
        Assert.Equal("4/5", furnace.Logstxt.text);
        Assert.False(furnace.coalslit.activeSelf);

        Enter(furnace, logs[4]);
        Enter(chute, ore);
        PlayerLoop.Run(5f);
        Assert.Equal("5/5", furnace.Logstxt.text);
        Assert.Equal("1000%", furnace.FireWoodLitText.text);
        Assert.Equal("30%", furnace.MetalOreTimertxt.text);
        Assert.True(furnace.wood.activeSelf);

        Enter(furnace, Thrown("BowDrill"));
        PlayerLoop.Tick(0.02f);
        Assert.True(furnace.coalslit.activeSelf);
        Assert.False(furnace.wood.activeSelf);
        PlayerLoop.Run(31f);
        GameObject bar = GameObject.Find("Metal(Clone)");
        Assert.NotNull(bar);
        Assert.Equal(new Vector3(3f, 1f, 0f), bar.transform.position);
        Assert.Equal("0", furnace.MetalOretxt.text);
        Assert.False(furnace.MetalSpawn.activeSelf);
        Assert.Equal("969%", furnace.FireWoodLitText.text);
    }

    [Fact]
    public void FurnaceFuelTriggerTakesOneBowDrillAndLightsTheFullFurnaceThenTheWoodPileRefuelsIt()
    {
        World();
        Furnace furnace = OldFurnace();
        GameObject bowDrill = Item("BowDrill", BowDrillId);
        FurnaceFuelTrigger hatch = Make<FurnaceFuelTrigger>("FuelHatch");
        hatch.SmeltFurnace = furnace.gameObject;
        hatch.bowdrill = bowDrill;
        Wire(hatch);
        PlayerLoop.Tick(0.02f);

        for (int i = 0; i < 6; i++)
            Enter(furnace, Binnable("logs"));
        Assert.Equal("2", furnace.WoodPiletxt.text);
        Collider drill = Thrown("BowDrill", "BowDrill", BowDrillId), second = Thrown("BowDrill", "BowDrill", BowDrillId);
        Enter(hatch, drill);
        Enter(hatch, second);
        PlayerLoop.Tick(0.02f);
        PlayerLoop.Tick(0.02f);
        Assert.Equal("1/1", furnace.BowDrilltxt.text);
        Assert.Equal("5/5", furnace.Logstxt.text);
        Assert.True(furnace.coalslit.activeSelf);
        Assert.Same(hatch.Binit.transform, drill.transform.parent);
        Assert.Null(second.transform.parent);
        Assert.Equal(1, m_Inventory.CountItem(BowDrillId));
        // The copy is what the inventory took: the prefab stays a prefab, no stray copy lies about.
        Assert.Equal("Prefabs", bowDrill.transform.parent.name);
        Assert.Null(GameObject.Find("BowDrill(Clone)"));

        PlayerLoop.Run(200.5f);
        Assert.True(furnace.CharcoalSpawn.activeSelf);
        Assert.Equal("4/5", furnace.Logstxt.text);
        furnace.addtoFurnace();
        PlayerLoop.Tick(0.02f);
        Assert.Equal("1", furnace.WoodPiletxt.text);
        Assert.Equal("5/5", furnace.Logstxt.text);
        PlayerLoop.Run(4f);
        Assert.False(furnace.CharcoalSpawn.activeSelf);
    }

    [Fact]
    public void FurnaceDoorAndInfoButtons()
    {
        World();
        Camera fpsCamera = Make<Camera>("FPSCamera");
        Make<Camera>("WeaponCamera");
        Furnace furnace = OldFurnace();
        FurnaceSparkTrigger spark = furnace.GetComponent<FurnaceSparkTrigger>();
        spark.FurnaceCamera.SetActive(false);
        furnace.FurnaceInfo.SetActive(false);
        PlayerLoop.Tick(0.02f);

        furnace.opendoor();
        spark.opendoor();
        Assert.Equal("FURNACEDOOR", furnace.Blacksmith.GetComponent<Animation>().playing);
        Assert.True(furnace.furnacedooropen.GetComponent<AudioSource>().isPlaying);
        Assert.True(spark.FurnaceCamera.activeSelf);
        Assert.False(fpsCamera.enabled);
        furnace.furnacedooropen.GetComponent<AudioSource>().Stop();
        furnace.opendoor();
        Assert.False(furnace.furnacedooropen.GetComponent<AudioSource>().isPlaying);
        furnace.closedoor();
        spark.closedoor();
        Assert.Equal("FURNACEDOORCLOSE", furnace.Blacksmith.GetComponent<Animation>().playing);
        Assert.True(fpsCamera.enabled);
        Assert.False(spark.FurnaceCamera.activeSelf);

        furnace.showFurnaceInfo();
        Assert.True(furnace.FurnaceInfo.activeSelf);
        furnace.closeFurnaceInfo();
        Assert.False(furnace.FurnaceInfo.activeSelf);
        furnace.hideinfo();
        Assert.False(furnace.FireWoodLitText.enabled || furnace.Logstxt.enabled);
        furnace.showinfo();
        Assert.True(furnace.FireWoodLitText.enabled && furnace.WoodPiletxt.enabled);
    }
}
