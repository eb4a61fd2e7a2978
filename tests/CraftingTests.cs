/*
 * Builds small crafting scenes in code and checks what the crafting scripts show, spawn and count.
 * Each test first calls World for the HUD, inventory, player and bin. It then adds one rig through
 * a builder: a dynamic fire, the campfire or furnace panel, the old furnace, the workbench or a
 * bottle. Triggers are fired by Enter. Frame steps one tick, and PlayerLoop.Run steps a span of
 * seconds. Timed waits are chosen to land just before or just past each threshold, so the run
 * lengths record the scripts' cooking, smelting and burning times. Inventory counts are read back
 * through Held.
 */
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
    /// <summary>
    /// Item ids that Held looks up. Each must match the id given to Item for the same prefab, or
    /// the counts read back stay off. Ids used at a single place are written inline there instead.
    /// </summary>
    const int BowDrillId = 7, RawMeatId = 10, CookedMeatId = 11, CookedFishId = 13, DirtyWaterId = 14,
        CleanWaterId = 15, LogId = 16, CharcoalId = 17, OreId = 18, MetalId = 19, SulfurId = 21;

    /// <summary>
    /// Set only by World. Tests that skip World (the simple campfire) must not touch these, since
    /// they stay null.
    /// </summary>
    CraftingAndHealthMsgs m_Hud;
    UI_Inventory m_Inventory;
    GameObject m_Player;

    // What every crafting scene holds: the HUD canvas with its message text (found by the name
    // MsgText), the player's inventory, the player, and the bin used items go to.
    void World()
    {
        // CookingSmeltingInfo sits on the canvas object itself, so later tests set and read its
        // flags through m_Hud.GetComponent.
        m_Hud = Make<CraftingAndHealthMsgs>("GameCanvas");
        m_Hud.tag = "GameCanvas";
        m_Hud.gameObject.AddComponent<CookingSmeltingInfo>();
        m_Hud.PlayerMessages = Make<Image>("PlayerMessages", m_Hud.transform).gameObject;
        // MsgText is the label every pop-up message is read from. An empty string is how the tests
        // tell that a message was cleared.
        m_Hud.MsgText = Label("MsgText", m_Hud.transform);
        m_Inventory = Make<UI_Inventory>("UltimateInventoryPro");
        m_Inventory.tag = "UltimateInv";
        // The spawn and dev-menu tests compare this label's whole text against "Name xCount"
        // entries joined by newlines.
        m_Inventory.contentsText = Label("InventoryText");
        // A bare BoxCollider object stands for the player. Vitals later adds the vitals component
        // to this same object.
        m_Player = Make<BoxCollider>("Player").gameObject;
        m_Player.tag = "Player";
        // The bin. Binned resources end up parented under it, and the workbench, furnace and
        // bottle tests assert exactly that by its name.
        Make("DeadAnimals").tag = "DeadAnimals";
    }

    int Held(int id)
    {
        // Every inventory assertion goes through this count. An id that differs from the one given
        // to Item reads as a different item.
        return m_Inventory.CountItem(id);
    }

    // The player's vitals (their own frame-by-frame drain left off): a fire's warmth sets isAtFire.
    PlayerVitalsExample Vitals()
    {
        // The weather object is made before the vitals component is added. Tests read only
        // isAtFire, and the fire and panel scripts still set it while the component is disabled.
        Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        PlayerVitalsExample vitals = m_Player.AddComponent<PlayerVitalsExample>();
        vitals.enabled = false;
        return vitals;
    }

    static CraftingMissions Missions()
    {
        CraftingMissions missions = Make<CraftingMissions>("MissionCanvas");
        missions.tag = "missioncanvas";
        // Eight hidden success panels. The fish tests expect index 5 to show and the boil tests
        // index 6, each with its PlayerPrefs key set to 2.
        missions.MissionSucces = Hidden("MissionSucces", 8);
        return Wire(missions);
    }

    // An object thrown into a trigger: tagged, with a collider and a rigidbody.
    static Collider Thrown(string tag, int id = -1)
    {
        // The object is named after its tag, and the tag is what picks a trigger's behaviour
        // (Rawmeat, RawFish, MetalPot, logs, metalore and so on). The rigidbody is what the spits
        // later make kinematic.
        GameObject go = Make(tag);
        go.tag = tag;
        go.AddComponent<Rigidbody>();
        // Only a non-negative id adds a UI_Item. The default -1 leaves the object without one, as
        // for meat, pots and logs.
        if (id >= 0)
            go.AddComponent<UI_Item>().itemID = id;
        return go.AddComponent<BoxCollider>();
    }

    // A thrown resource that the trigger sends to the bin (its PassToBin finds the bin at Start).
    static Collider Binnable(string tag)
    {
        Collider resource = Thrown(tag);
        // BinIt points at the thrown object itself, so it is that object, not a copy, that the
        // tests later find under DeadAnimals.
        resource.gameObject.AddComponent<PassToBin>().BinIt = resource.gameObject;
        return resource;
    }

    static void Enter(Component trigger, Component other)
    {
        // Both overloads end in one SendMessage call. It reaches every MonoBehaviour on the
        // trigger's object, so all the scripts stacked on a dynamic fire see the same collider at
        // once.
        Enter(trigger.gameObject, other);
    }

    static void Enter(GameObject trigger, Component other)
    {
        // Physics never runs here. The trigger message is delivered by hand, with the other
        // object's collider as its argument, as Unity passes it.
        trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    static void Frame()
    {
        // One 0.02-second step. Longer waits use PlayerLoop.Run with a length in seconds.
        PlayerLoop.Tick(0.02f);
    }

    static GameObject[] Hidden(string name, int count, bool button = false)
    {
        // Objects are named name plus index (RawMeat0, RawMeat1, …) and start inactive, so a slot
        // counts only once a script activates it. With button set, each carries a Button for
        // Pressable to check.
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = button ? Button(name + i).gameObject : Make(name + i);
            objects[i].SetActive(false);
        }
        return objects;
    }

    static void Shown(params GameObject[] objects)
    {
        // activeSelf reads only the object's own flag, not its parents'. The failure message names
        // the object that was wrong.
        foreach (GameObject go in objects)
            Assert.True(go.activeSelf, go.name + " hidden");
    }

    static void NotShown(params GameObject[] objects)
    {
        foreach (GameObject go in objects)
            Assert.False(go.activeSelf, go.name + " shown");
    }

    static bool Pressable(GameObject button)
    {
        // A slot is usable only when it is active and its Button component is enabled. This is how
        // the panel tests tell a raw slot that can be taken back from one locked while cooking.
        return button.activeSelf && button.GetComponent<Button>().enabled;
    }

    // Item prefabs set on a script's fields, each named as its field.
    static void Items(Component script, params (string field, int id)[] items)
    {
        // Fields are found by name through reflection, so each string must match a public field
        // exactly; otherwise GetField gives null and SetValue throws. A negative id sets a plain
        // Prefab. A non-negative one sets an Item with that id; for example ("Log", LogId) gives
        // an item with id 16.
        foreach ((string field, int id) in items)
            script.GetType().GetField(field).SetValue(script, id < 0 ? Prefab(field) : Item(field, id));
    }

    // A campfire's lit parts, as the spark triggers find them on the dynamic fire.
    static GameObject DynamicFire(bool lit)
    {
        // Every fire script sits on one object so that a single Enter reaches them all. With lit
        // false, the collider and each script start disabled. The spark tests then expect every
        // Behaviour here to be enabled after lighting.
        GameObject fire = Make<BoxCollider>("DynamicCampFire").gameObject;
        fire.GetComponent<BoxCollider>().enabled = lit;
        FireBurning burning = fire.AddComponent<FireBurning>();
        burning.DynamicCampFire = fire;
        burning.CraftedCampfire = Make<vp_Remover>("CraftedCampfire").gameObject;
        // The crafted campfire's vp_Remover starts off. The burn-down test expects that object to
        // be destroyed about ten seconds after the fire goes out.
        burning.CraftedCampfire.GetComponent<vp_Remover>().enabled = false;
        Wire(burning).enabled = lit;
        fire.AddComponent<PlayerVitalsFire>().enabled = lit;
        Wire(fire.AddComponent<CookingTrigger>()).enabled = lit;
        Wire(fire.AddComponent<CookingTriggerFish>()).enabled = lit;
        CookingPotTrigger pot = fire.AddComponent<CookingPotTrigger>();
        pot.DynamicCampFire = fire;
        Wire(pot).enabled = lit;
        // Even on a lit fire, the boil test finds this trigger disabled after the first frame
        // until a pot is entered.
        Wire(fire.AddComponent<BoilWaterTrigger>()).enabled = lit;
        return fire;
    }

    // The inventory took the copy: the prefab stays a prefab and no stray copy lies in the world.
    void BowDrillCopyHeld(GameObject prefab)
    {
        // Three checks on the copy: one bow drill counted in the inventory, the prefab still under
        // the object named Prefabs, and no BowDrill(Clone) left in the scene.
        Assert.Equal(1, Held(BowDrillId));
        Assert.Equal("Prefabs", prefab.transform.parent.name);
        Assert.Null(GameObject.Find("BowDrill(Clone)"));
    }

    // --- 1. Lighting a fire ---

    [Fact]
    public void BowDrillDroppedInTheCampfireLightsItAndACopyGoesBackToTheInventory()
    {
        World();
        GameObject fire = DynamicFire(false);
        SparkFire spark = Make<SparkFire>("SparkTrigger");
        spark.DynamicCampFire = fire;
        spark.FireTrigger = spark.gameObject;
        spark.bowdrill = Item("BowDrill", BowDrillId);
        spark.ShowInfo = "Use a Bow Drill";
        // Hidenfo is the text left on the HUD once the drill has been used. It is empty here, so
        // the test expects MsgText to be blank after lighting.
        spark.Hidenfo = "";
        Wire(spark);
        Frame();

        // Walking into the spark trigger shows its ShowInfo text on the HUD.
        Walk("SparkTrigger", true);
        Assert.Equal("Use a Bow Drill", m_Hud.MsgText.text);
        Collider drill = Thrown("BowDrill", BowDrillId);
        // The thrown drill carries both the BowDrill tag and its id. The assertions that follow
        // check the fire retagged, every part and the collider enabled, the trigger hidden, the
        // drill in the spark's bin and one copy held.
        Enter(spark, drill);
        Assert.Equal("CampFire", fire.tag);
        foreach (Behaviour part in fire.GetComponents<Behaviour>())
            Assert.True(part.enabled, part.GetType().Name);
        Assert.True(fire.GetComponent<BoxCollider>().enabled);
        NotShown(spark.gameObject);
        Assert.Equal("", m_Hud.MsgText.text);
        Assert.Same(spark.Binit.transform, drill.transform.parent);
        BowDrillCopyHeld(spark.bowdrill);
    }

    [Fact]
    public void BowDrillInTheCraftedCampfirePlaysTheIgnitionThenSwapsInTheLitFire()
    {
        World();
        // The ignition animation turns this camera off while it plays. The test checks that it
        // comes back on at the end.
        Camera fpsCamera = Make<Camera>("FPSCamera");
        Make<Camera>("WeaponCamera");
        GameObject fire = DynamicFire(false);
        GameObject crafted = Make<BoxCollider>("CraftedCampFire").gameObject;
        crafted.AddComponent<CampfireItemPlacementTrigger>();
        SparkFireNew spark = Make<BoxCollider>("FireTrigger").gameObject.AddComponent<SparkFireNew>();
        spark.DynamicCampFire = fire;
        spark.CraftedCampFire = crafted;
        spark.FireTrigger = spark.gameObject;
        // Wire returns the spark, whose ignitefireman animation object starts hidden so the test
        // can see it appear.
        Wire(spark).ignitefireman.SetActive(false);
        // bowdrillpos is moved to (1, 0, 2), so the drill's position afterwards proves it was
        // placed there.
        spark.bowdrillpos.transform.position = new Vector3(1f, 0f, 2f);
        Frame();

        Collider drill = Thrown("BowDrill");
        Enter(spark, drill);
        Frame();
        Shown(spark.ignitefireman);
        Assert.False(fpsCamera.enabled);
        Assert.Equal(new Vector3(1f, 0f, 2f), drill.transform.position);

        // By 2.1 s the swap has happened: the crafted campfire's collider and placement trigger
        // are off, and the dynamic fire's collider, burning and cooking are on.
        PlayerLoop.Run(2.1f);
        Assert.Equal("CampFire", fire.tag);
        Assert.False(crafted.GetComponent<BoxCollider>().enabled || crafted.GetComponent<CampfireItemPlacementTrigger>().enabled);
        Assert.True(fire.GetComponent<BoxCollider>().enabled && fire.GetComponent<FireBurning>().enabled && fire.GetComponent<CookingTrigger>().enabled);
        // About 5.1 s in, the FPS camera is back and both the animation and the trigger are
        // hidden.
        PlayerLoop.Run(3f);
        Assert.True(fpsCamera.enabled);
        NotShown(spark.ignitefireman, spark.gameObject);
    }

    // --- 2. Cooking on the fire ---

    [Fact]
    public void CraftedCampfireHoldsMeatFishAndPotOnTheirSpits()
    {
        World();
        // Each tag picks a spit: Rawmeat goes to CkPos1, RawFish to CkPos2 and MetalPot to CkPos4.
        // The item is parented there and made kinematic so it no longer falls.
        CampfireItemPlacementTrigger place = Wire(Make<CampfireItemPlacementTrigger>("CraftedCampFire"));
        Collider meat = Thrown("Rawmeat"), fish = Thrown("RawFish"), pot = Thrown("MetalPot");
        // CkPos2 is moved first, so the fish's position at (0, 1, 0) shows that it was snapped
        // into place, not just reparented.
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
        IsFoodOnTheCampfire meat = Thrown("Rawmeat").gameObject.AddComponent<IsFoodOnTheCampfire>();
        meat.CookedMsg = "Meat Cooked";
        // The cooked meat is a hidden child of the raw one. Destroying a parent destroys its
        // children in Unity, so the cooked object still being active after the raw one is gone
        // shows that it was detached first.
        GameObject cooked = meat.CookedMeat = Make("CookedMeat", meat.transform);
        meat.CookingFlames = Make("CookingFlames", meat.transform);
        cooked.SetActive(false);
        meat.CookingFlames.SetActive(false);
        Frame();

        Enter(fire, meat);
        Assert.Same(fire.GetComponent<CookingTrigger>().CkPos1.transform, meat.transform.parent);
        Assert.True(meat.GetComponent<Rigidbody>().isKinematic);
        // Timeline: flames show by 20.1 s, the message by 37.1 s, and the raw object is gone by
        // 40.1 s.
        PlayerLoop.Run(20.1f);
        Shown(meat.CookingFlames);
        PlayerLoop.Run(17f);
        Assert.Equal("Meat Cooked", m_Hud.MsgText.text);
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
        IsFishonCampfire fish = Thrown("RawFish").gameObject.AddComponent<IsFishonCampfire>();
        fish.CookedMsg = "Fish Cooked";
        // The cooked fish carries FishCooked. The extra Frame after it appears is needed before
        // CookFish reads 2 and panel 5 shows.
        GameObject cooked = fish.CookedFish = Make<FishCooked>("CookedFish", fish.transform).gameObject;
        fish.CookingFlames = Make("CookingFlames", fish.transform);
        cooked.SetActive(false);
        fish.CookingFlames.SetActive(false);
        Frame();

        Enter(fire, fish);
        Assert.Same(fire.GetComponent<CookingTriggerFish>().CkPos2.transform, fish.transform.parent);
        // Timeline: flames by 16.1 s, the message by 26.1 s, and the raw fish is gone by 29.1 s.
        PlayerLoop.Run(16.1f);
        Shown(fish.CookingFlames);
        PlayerLoop.Run(10f);
        Assert.Equal("Fish Cooked", m_Hud.MsgText.text);
        PlayerLoop.Run(3f);
        Assert.True(fish == null);
        Assert.True(cooked.activeInHierarchy);
        Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("CookFish"));
        Shown(missions.MissionSucces[5]);
    }

    // --- 3. Boiling water ---

    // A dirty bottle that boils into the purified bottle it holds (which reports the mission).
    static IsBottleInfire DirtyBottle()
    {
        IsBottleInfire bottle = Thrown("Dirtybtl").gameObject.AddComponent<IsBottleInfire>();
        bottle.CookedMsg = "Water Purified";
        // The purified bottle is a hidden child carrying BoiledWater. After it appears, both boil
        // tests expect BoilWater set to 2.
        bottle.PurifiedWaterBottle = Make<BoiledWater>("PurifiedWater", bottle.transform).gameObject;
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
        GameObject purified = bottle.PurifiedWaterBottle;
        Frame();
        // On a fresh lit fire, boiling stays off until a pot goes on.
        Assert.False(boil.enabled);

        Enter(fire, pot);
        // A frame after the pot is entered, the pot sits on CkPos4 and BoilWaterTrigger is enabled
        // with FireHasPot set.
        Frame();
        Assert.Same(fire.GetComponent<CookingPotTrigger>().CkPos4.transform, pot.transform.parent);
        Assert.True(boil.enabled && boil.FireHasPot);
        Enter(fire, bottle);
        Assert.Same(boil.CkPos3.transform, bottle.transform.parent);
        // At 27.1 s the message shows while the purified bottle is still hidden. Three seconds
        // later the dirty bottle is destroyed and the purified one is active.
        PlayerLoop.Run(27.1f);
        Assert.Equal("Water Purified", m_Hud.MsgText.text);
        NotShown(purified);
        PlayerLoop.Run(3f);
        Assert.True(bottle == null);
        Assert.True(purified.activeInHierarchy);
        Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("BoilWater"));
        Shown(missions.MissionSucces[6]);
    }

    [Fact]
    public void GrilledFishAndPurifiedWaterMessagesClearThreeSecondsAfterTheyShow()
    {
        World();
        IsFishonCampfire fish = Thrown("RawFish").gameObject.AddComponent<IsFishonCampfire>();
        fish.CookedMsg = "Trout Grilled";
        GameObject cooked = fish.CookedFish = Make("CookedFish", fish.transform);
        fish.CookingFlames = Make("CookingFlames", fish.transform);
        IsBottleInfire bottle = DirtyBottle();
        GameObject purified = bottle.PurifiedWaterBottle;
        Frame();

        // There is no fire here. Setting Cook and boiled directly starts each timer, so only the
        // message timing is under test: shown at 26.1 s or 27.1 s, then blank 3 s later.
        fish.Cook = true;
        PlayerLoop.Run(26.1f);
        Assert.Equal("Trout Grilled", m_Hud.MsgText.text);
        PlayerLoop.Run(3f);
        Assert.Equal("", m_Hud.MsgText.text);
        Assert.True(fish == null && cooked.activeInHierarchy);
        // The bottle starts only after the fish is done, so its 27.1 s count begins from this
        // point and not from the test start.
        bottle.boiled = true;
        PlayerLoop.Run(27.1f);
        Assert.Equal("Water Purified", m_Hud.MsgText.text);
        PlayerLoop.Run(3f);
        Assert.Equal("", m_Hud.MsgText.text);
        Assert.True(bottle == null && purified.activeInHierarchy);
    }

    [Fact]
    public void TakingThePotOffTheFireStopsBottlesGoingIn()
    {
        World();
        GameObject fire = DynamicFire(true);
        BoilWaterTrigger boil = fire.GetComponent<BoilWaterTrigger>();
        Collider pot = Thrown("MetalPot");
        // pot is set directly to the thrown pot, the object the take-pot action later hides and
        // unparents.
        fire.GetComponent<CookingPotTrigger>().pot = pot.gameObject;
        TakePotTrigger take = Make<TakePotTrigger>("TakePotTrigger");
        take.DynamicCampFire = fire;
        take.ShowInfo = "Take the pot";
        take.Hidenfo = "";
        IsBottleInfire bottle = DirtyBottle();
        Frame();

        // With no pot on the fire, a bottle is not taken in, and its parent stays null.
        Enter(fire, bottle);
        Assert.Null(bottle.transform.parent);
        Enter(fire, pot);
        Frame();
        Walk("TakePotTrigger", true);
        Assert.Equal("Take the pot", m_Hud.MsgText.text);
        // E is held across two frames. After them the pot is hidden and off the fire, and boiling
        // is off with FireHasPot cleared.
        Input.SetKey(KeyCode.E, true);
        Frame();
        Frame();
        NotShown(pot.gameObject);
        Assert.Null(pot.transform.parent);
        Assert.False(boil.enabled || boil.FireHasPot);
        Enter(fire, bottle);
        Assert.Null(bottle.transform.parent);
        // Taken off on purpose, the pot is not snapped back on.
        Enter(fire, pot);
        Assert.Null(pot.transform.parent);
    }

    // --- 4. The fire burns down ---

    [Fact]
    public void FireBurnsItsLogsDownThenLeavesAshAndGoesOut()
    {
        World();
        GameObject fire = DynamicFire(true);
        FireBurning burning = fire.GetComponent<FireBurning>();
        // FireWoodLit is the burn time left, shown as "Time Left:110". By 15 s the next log stage
        // shows (burntlog8, normallog9). By 115 s the fire is out, with ash and BurntWood2
        // showing.
        burning.FireWoodLit = 110f;
        // Set true so the test can see the burn-out clear it.
        m_Hud.GetComponent<CookingSmeltingInfo>().FireReadyForCooking = true;
        burning.Ashpile.SetActive(false);
        Frame();
        Frame();

        Assert.Equal("Time Left:110", burning.FireWoodLitText.text);
        Shown(burning.FireEffects, burning.burntlog7, burning.normallog8);
        NotShown(burning.normallog7, burning.burntlog8);
        PlayerLoop.Run(15f);
        Shown(burning.burntlog8, burning.normallog9);
        PlayerLoop.Run(100f);
        Shown(burning.Ashpile, burning.BurntWood2);
        NotShown(burning.FireEffects, burning.FireWood, burning.BurntWood);
        Assert.False(fire.GetComponent<PlayerVitalsFire>().enabled || fire.GetComponent<CookingTrigger>().enabled
            || fire.GetComponent<BoilWaterTrigger>().enabled || burning.enabled);
        Assert.False(m_Hud.GetComponent<CookingSmeltingInfo>().FireReadyForCooking);
        GameObject crafted = burning.CraftedCampfire;
        // 10.1 s after burn-out, the crafted campfire object has been destroyed.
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
        // The particles start out playing, so the first Interaction puts out light, sound and
        // particles together and the second relights all three.
        campfire.FireParticles[0].Play();

        campfire.Interaction();
        Assert.False(campfire.FireLight.enabled || campfire.FireAudioSource.enabled || campfire.FireParticles[0].isPlaying);
        campfire.Interaction();
        Assert.True(campfire.FireLight.enabled && campfire.FireAudioSource.enabled && campfire.FireParticles[0].isPlaying);
    }

    // --- 5. The campfire panel ---

    // The campfire's trigger and panel: slot buttons (hidden until used), log models, charcoal
    // buttons, the item prefabs it hands back, and the dynamic fire it lights.
    CampFireCookingInventory CampfirePanel()
    {
        // The trigger carries an AudioSource, which the log test expects to be playing after a log
        // is thrown in. Slots are 6 meat, 4 fish, 4 water and 9 each of logs and charcoal, so a
        // seventh meat has nowhere to go.
        CampFireCookingInventory camp = Make<AudioSource>("CampfireTrigger").gameObject.AddComponent<CampFireCookingInventory>();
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
        // Log models start shown, as a stocked fire. A log hides only when it burns into charcoal.
        Array.ForEach(camp.Logs, log => log.SetActive(true));
        camp.BurntLogs = Hidden("BurntLog", 9);
        camp.CharcoalButtons = Hidden("Charcoal", 9, true);
        camp.LogsButtons = new[] { Button("LogsButton").gameObject };
        Items(camp, ("rMeat", RawMeatId), ("Meat", CookedMeatId), ("rFish", 12), ("Fish", CookedFishId),
            ("dWater", DirtyWaterId), ("Water", CleanWaterId), ("Log", LogId), ("Charcoal", CharcoalId));
        Wire(camp);
        // These four objects are hidden after Wire, so every panel test starts with the open
        // button, panel, flames and no-wood text all off.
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
        Frame();

        // Entering the trigger shows the open button; OpenFireInv then shows the panel.
        Walk("CampfireTrigger", true);
        Shown(camp.openbtn);
        camp.OpenFireInv();
        Shown(camp.CampfireIvnentoryPanel);
        Collider meat = Thrown("Rawmeat");
        Enter(camp, meat);
        Shown(camp.MeatOnfireModels[0]);
        Assert.True(Pressable(camp.RawMeatButtons[0]));
        // While unlit, five seconds pass with the timer text blank: nothing cooks until
        // IgniteFire.
        PlayerLoop.Run(5f);
        Assert.Equal("", camp.MeatSlot0txt.text);

        // Lighting also retags the dynamic fire, enables its collider and sets isAtFire. The meat
        // slot starts its countdown at 20 and locks the raw button.
        camp.IgniteFire();
        Shown(camp.FireEffects);
        Assert.Equal("CampFire", camp.DynamicCampFire.tag);
        Assert.True(camp.DynamicCampFire.GetComponent<BoxCollider>().enabled && vitals.isAtFire);
        Assert.Equal("20", camp.MeatSlot0txt.text);
        Assert.False(Pressable(camp.RawMeatButtons[0]));
        // By 21.5 s the raw slot is gone and the cooked slot can be pressed. Meat here takes about
        // 20 s, against 40 s on the dynamic fire.
        PlayerLoop.Run(21.5f);
        NotShown(camp.RawMeatButtons[0]);
        Assert.True(Pressable(camp.CookedMeatButtons[0]));

        camp.TakeMeat0();
        Assert.Equal(1, Held(CookedMeatId));
        NotShown(camp.CookedMeatButtons[0], camp.MeatOnfireModels[0]);
        camp.CloseFireInv();
        Frame();
        // By this point the thrown meat object has been destroyed.
        Assert.True(meat == null);
        NotShown(camp.CampfireIvnentoryPanel);
    }

    [Fact]
    public void CampfirePutOutLeavesMeatRawRelightingStartsItOverAndASeventhMeatGoesBack()
    {
        World();
        PlayerVitalsExample vitals = Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        Frame();

        camp.IgniteFire();
        Enter(camp, Thrown("Rawmeat"));
        PlayerLoop.Run(5.5f);
        // 5.5 s after lighting, the countdown from 20 reads 15.
        Assert.Equal("15", camp.MeatSlot0txt.text);
        camp.ExtinguishFire();
        NotShown(camp.FireEffects);
        Assert.False(vitals.isAtFire);
        // After put-out, the text blanks within 1.5 s and the raw button unlocks. Cooking is
        // dropped, not paused, so relighting shows 20 again.
        PlayerLoop.Run(1.5f);
        Assert.Equal("", camp.MeatSlot0txt.text);
        Assert.True(Pressable(camp.RawMeatButtons[0]));
        camp.IgniteFire();
        Assert.Equal("20", camp.MeatSlot0txt.text);
        camp.ExtinguishFire();
        // Put out again, 30 s pass and no cooked slot appears.
        PlayerLoop.Run(30f);
        NotShown(camp.CookedMeatButtons[0]);
        camp.GiveRawMeat0();
        Assert.Equal(1, Held(RawMeatId));
        NotShown(camp.RawMeatButtons[0]);

        // Seven meats into six slots: all six fill and the seventh returns to the inventory. With
        // the one given back earlier, that makes two held.
        for (int i = 0; i < 7; i++)
            Enter(camp, Thrown("Rawmeat"));
        Shown(camp.RawMeatButtons);
        Assert.Equal(2, Held(RawMeatId));
    }

    [Fact]
    public void CampfireRelitWithCookedMeatLeavesItCookedAndItIsTakenOnce()
    {
        World();
        Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        Frame();

        camp.IgniteFire();
        Enter(camp, Thrown("Rawmeat"));
        // Cooked by 21.5 s. Put-out and relight leave it cooked, and the timer text stays blank.
        PlayerLoop.Run(21.5f);
        camp.ExtinguishFire();
        camp.IgniteFire();
        Assert.Equal("", camp.MeatSlot0txt.text);
        camp.TakeMeat0();
        // After one TakeMeat0, another 21.5 s brings back neither a cooked slot nor the model.
        PlayerLoop.Run(21.5f);
        NotShown(camp.CookedMeatButtons[0], camp.MeatOnfireModels[0]);
    }

    [Fact]
    public void CampfirePanelFishAndWaterSlotsCookAndReportTheirMissions()
    {
        World();
        CraftingMissions missions = Missions();
        Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        Frame();

        // Fish and water go in before lighting and wait in their first slots.
        Enter(camp, Thrown("RawFish"));
        Enter(camp, Thrown("Dirtybtl"));
        Shown(camp.RawFishButtons[0], camp.DirtyWaterButtons[0]);
        camp.IgniteFire();
        // The fish timer starts at 10 and the water timer at 20.
        Assert.Equal("10", camp.FishSlot0txt.text);
        Assert.Equal("20", camp.WaterSlot0txt.text);
        // 11.5 s is past the fish's 10, so the cooked fish slot and mission panel 5 both show.
        PlayerLoop.Run(11.5f);
        Shown(camp.CookedFishButtons[0], missions.MissionSucces[5]);
        Assert.Equal(2, PlayerPrefs.GetInt("CookFish"));

        // The missions panel is closed before the water finishes. At 22 s in all, clean water and
        // mission panel 6 show.
        missions.Close();
        PlayerLoop.Run(10.5f);
        Shown(camp.CleanWaterButtons[0], missions.MissionSucces[6]);
        Assert.Equal(2, PlayerPrefs.GetInt("BoilWater"));
        camp.TakeFish0();
        camp.TakeCleanWater0();
        Assert.Equal(1, Held(CookedFishId));
        Assert.Equal(1, Held(CleanWaterId));
    }

    [Fact]
    public void CampfireLogsBurnIntoCharcoalThenTheFireGoesOutUntilALogIsAdded()
    {
        World();
        PlayerVitalsExample vitals = Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        Frame();

        camp.IgniteFire();
        // The fire still has wood: a log thrown in comes back to the inventory.
        Enter(camp, Thrown("logs"));
        Assert.Equal(1, Held(LogId));
        // Each log burns for 50 s. By 50.1 s log 0 has turned into a burnt log and charcoal slot 0
        // is shown.
        PlayerLoop.Run(50.1f);
        NotShown(camp.Logs[0]);
        Shown(camp.BurntLogs[0], camp.CharcoalButtons[0], camp.Logs[1]);
        // One charcoal slot gives 5 charcoal to the inventory.
        camp.TakeCharCoal0();
        Assert.Equal(5, Held(CharcoalId));
        NotShown(camp.CharcoalButtons[0]);

        // 401.1 s in all is just past eight 50-second stages. Charcoal slot 7 and the no-wood text
        // show, the fire is out, and IgniteFire no longer lights it.
        PlayerLoop.Run(351f);
        Shown(camp.CharcoalButtons[7], camp.NoWoodTXT);
        NotShown(camp.FireEffects, camp.LogsButtons[0]);
        Assert.False(camp.Firelit || vitals.isAtFire);
        camp.IgniteFire();
        Assert.False(camp.Firelit);

        Enter(camp, Thrown("logs"));
        // Still one log held: this log is taken into the fire, not returned. It clears the no-wood
        // text, shows a log model and the log button, and plays the trigger's sound.
        Assert.Equal(1, Held(LogId));
        NotShown(camp.NoWoodTXT);
        Shown(camp.Logs[7], camp.LogsButtons[0]);
        Assert.True(camp.GetComponent<AudioSource>().isPlaying);
        camp.IgniteFire();
        Shown(camp.FireEffects);
    }

    [Fact]
    public void CampfirePutOutAndRelitBurnsItsFirstLogFiftySecondsAfterTheNewLight()
    {
        World();
        Vitals();
        CampFireCookingInventory camp = CampfirePanel();
        Frame();

        camp.IgniteFire();
        // After 30 s of burning, put-out and relight restart the stage. Log 0 still shows at 49 s
        // and burns by 50.1 s, not 20 s after the relight.
        PlayerLoop.Run(30f);
        camp.ExtinguishFire();
        camp.IgniteFire();
        PlayerLoop.Run(49f);
        Shown(camp.Logs[0]);
        NotShown(camp.CharcoalButtons[0]);
        PlayerLoop.Run(1.1f);
        Shown(camp.CharcoalButtons[0], camp.Logs[1]);
    }

    // --- 6. The furnaces ---

    // The stone furnace's trigger and panel: ore and product slot buttons, charcoal buttons, the
    // item prefabs it hands back, and the fire object it lights.
    NewFurnace FurnacePanel()
    {
        // Same layout as the campfire panel: six slots per ore and product, nine charcoal. The
        // Rocksound object is expected to be playing once ore goes in.
        NewFurnace furnace = Make<AudioSource>("FurnaceTrigger").gameObject.AddComponent<NewFurnace>();
        furnace.DynamicCampFire = DynamicFire(false);
        furnace.MetalOreButtons = Hidden("MetalOre", 6, true);
        furnace.MetalButtons = Hidden("Metal", 6, true);
        furnace.SulfurOreButtons = Hidden("SulfurOre", 6, true);
        furnace.SulfurButtons = Hidden("Sulfur", 6, true);
        furnace.CharcoalButtons = Hidden("Charcoal", 9, true);
        furnace.LogsButtons = new[] { Button("LogsButton").gameObject };
        // Inline ids are used for sulfur ore and raw fish-slot items only here, each at its one
        // use.
        Items(furnace, ("Metalore", OreId), ("Metal", MetalId), ("SulfurOre", 20), ("Sulfur", SulfurId), ("Log", LogId), ("Charcoal", CharcoalId));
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
        Frame();

        // Walking in shows the open button, and walking out at the end hides both it and the
        // panel.
        Walk("FurnaceTrigger", true);
        Shown(furnace.openbtn);
        furnace.OpenFireInv();
        Enter(furnace, Thrown("metalore"));
        Enter(furnace, Thrown("sulfurore"));
        Assert.True(furnace.Rocksound.GetComponent<AudioSource>().isPlaying);
        Assert.True(Pressable(furnace.MetalOreButtons[0]) && Pressable(furnace.SulfurOreButtons[0]));
        // As with the campfire, five unlit seconds leave the ore timer blank.
        PlayerLoop.Run(5f);
        Assert.Equal("", furnace.MetalSlot0txt.text);

        // Lighting sets isAtFire and starts the metal countdown at 20, locking the ore button. By
        // 21.5 s both metal and sulfur bars are ready.
        furnace.IgniteFire();
        Shown(furnace.FireEffects);
        Assert.True(vitals.isAtFire);
        Assert.Equal("20", furnace.MetalSlot0txt.text);
        Assert.False(Pressable(furnace.MetalOreButtons[0]));
        PlayerLoop.Run(21.5f);
        NotShown(furnace.MetalOreButtons[0], furnace.SulfurOreButtons[0]);
        Shown(furnace.MetalButtons[0], furnace.SulfurButtons[0]);

        furnace.TakeMetal0();
        furnace.TakeSulfur0();
        Assert.Equal(1, Held(MetalId));
        Assert.Equal(1, Held(SulfurId));
        NotShown(furnace.MetalButtons[0], furnace.SulfurButtons[0]);
        Walk("FurnaceTrigger", false);
        NotShown(furnace.openbtn, furnace.FurnaceIvnentoryPanel);
    }

    [Fact]
    public void FurnacePutOutLeavesOreRawAndASeventhOreGoesBack()
    {
        World();
        Vitals();
        NewFurnace furnace = FurnacePanel();
        Frame();

        furnace.IgniteFire();
        Enter(furnace, Thrown("metalore"));
        // 3.5 s of smelting is dropped on put-out. The text blanks within 1.5 s, the ore unlocks,
        // and 20 s more make no bar.
        PlayerLoop.Run(3.5f);
        furnace.ExtinguishFire();
        NotShown(furnace.FireEffects);
        PlayerLoop.Run(1.5f);
        Assert.Equal("", furnace.MetalSlot0txt.text);
        Assert.True(Pressable(furnace.MetalOreButtons[0]));
        PlayerLoop.Run(20f);
        NotShown(furnace.MetalButtons[0]);
        furnace.GiveRawMetal0();
        Assert.Equal(1, Held(OreId));
        NotShown(furnace.MetalOreButtons[0]);

        // Seven ores into six slots: the seventh returns, making two held with the one given back.
        for (int i = 0; i < 7; i++)
            Enter(furnace, Thrown("metalore"));
        Assert.Equal(2, Held(OreId));
    }

    [Fact]
    public void FurnaceRelitWithABarInItLeavesTheBarAndItIsTakenOnce()
    {
        World();
        Vitals();
        NewFurnace furnace = FurnacePanel();
        Frame();

        furnace.IgniteFire();
        Enter(furnace, Thrown("metalore"));
        // The bar made by 21.5 s survives put-out and relight. Once taken, no second bar appears
        // in another 21.5 s.
        PlayerLoop.Run(21.5f);
        furnace.ExtinguishFire();
        furnace.IgniteFire();
        furnace.TakeMetal0();
        PlayerLoop.Run(21.5f);
        NotShown(furnace.MetalButtons[0]);
    }

    [Fact]
    public void FurnaceBurnsOutAfterEightStagesOfCharcoalAndALogRelightsIt()
    {
        World();
        PlayerVitalsExample vitals = Vitals();
        NewFurnace furnace = FurnacePanel();
        Frame();

        furnace.IgniteFire();
        // A log thrown into a stocked furnace comes back to the inventory, as with the campfire.
        Enter(furnace, Thrown("logs"));
        Assert.Equal(1, Held(LogId));
        PlayerLoop.Run(50.1f);
        Shown(furnace.CharcoalButtons[0]);
        furnace.TakeCharCoal0();
        Assert.Equal(5, Held(CharcoalId));

        // 401.1 s in all passes eight 50-second charcoal stages. Charcoal slot 7 shows, the
        // furnace goes out and cannot be relit without a log.
        PlayerLoop.Run(351f);
        Shown(furnace.CharcoalButtons[7], furnace.NoWoodTXT);
        NotShown(furnace.FireEffects);
        Assert.False(furnace.Furnacelit || vitals.isAtFire);
        furnace.IgniteFire();
        Assert.False(furnace.Furnacelit);

        // The count stays at one, so this log is kept as fuel and the furnace can be lit again.
        Enter(furnace, Thrown("logs"));
        Assert.Equal(1, Held(LogId));
        Shown(furnace.LogsButtons[0]);
        NotShown(furnace.NoWoodTXT);
        furnace.IgniteFire();
        Shown(furnace.FireEffects);
    }

    [Fact]
    public void FurnacePutOutAndRelitShowsItsFirstCharcoalFiftySecondsAfterTheNewLight()
    {
        World();
        Vitals();
        NewFurnace furnace = FurnacePanel();
        Frame();

        furnace.IgniteFire();
        // The 50 s charcoal stage restarts from the relight: none at 49 s, one by 50.1 s.
        PlayerLoop.Run(30f);
        furnace.ExtinguishFire();
        furnace.IgniteFire();
        PlayerLoop.Run(49f);
        NotShown(furnace.CharcoalButtons[0]);
        PlayerLoop.Run(1.1f);
        Shown(furnace.CharcoalButtons[0]);
    }

    // The old furnace, its spark trigger on the same object; spawners hand out the smelted bars.
    static Furnace OldFurnace()
    {
        // Furnace and its spark trigger share one object, and both point SmeltFurnace at it, so
        // one Enter reaches both.
        Furnace furnace = Make<BoxCollider>("Furnace").gameObject.AddComponent<Furnace>();
        FurnaceSparkTrigger spark = furnace.gameObject.AddComponent<FurnaceSparkTrigger>();
        spark.SmeltFurnace = furnace.Smeltfurnace = furnace.gameObject;
        Wire(spark).FurnaceCamera.SetActive(false);
        EnemySpawner metal = Make<EnemySpawner>("MetalSpawn");
        // The metal spawner hands out the metal item at (3, 1, 0), the position the full-furnace
        // test finds the bar at.
        metal.Prefab = Item("Metal", MetalId);
        metal.transform.position = new Vector3(3f, 1f, 0f);
        furnace.MetalSpawn = metal.gameObject;
        furnace.SulfurSpawn = Make<EnemySpawner>("SulfurSpawn").gameObject;
        // Sound fields are set by reflection from their names, each holding an object with an
        // AudioSource.
        foreach (string sound in new[] { "woodsound", "RockSound", "furnacedooropen", "furnacedoorclose" })
            typeof(Furnace).GetField(sound).SetValue(furnace, Make<AudioSource>(sound).gameObject);
        furnace.Blacksmith = Make<Animation>("Blacksmith").gameObject;
        Wire(furnace);
        // Spawners and the lit-coals object start hidden, so the tests can see them appear.
        foreach (GameObject hidden in new[] { furnace.MetalSpawn, furnace.SulfurSpawn, furnace.CharcoalSpawn, furnace.coalslit })
            hidden.SetActive(false);
        return furnace;
    }

    [Fact]
    public void FurnaceButtonsShowOnlyWhileThePlayerIsBesideIt()
    {
        World();
        ButtonTrigger near = Make<ButtonTrigger>("FurnaceButtons");
        BoxCollider body = Make<BoxCollider>("Furnace");
        body.enabled = false;
        near.SmeltFurnace = body.gameObject;
        near.btns = Hidden("FurnaceButton", 2);
        near.panels = Hidden("FurnacePanel", 1);

        // Walking in enables the furnace body's collider and shows both buttons. Walking out
        // disables it and hides the buttons and any open panel, even one opened by hand.
        Walk("FurnaceButtons", true);
        Assert.True(body.enabled);
        Shown(near.btns);
        near.panels[0].SetActive(true);
        Walk("FurnaceButtons", false);
        Assert.False(body.enabled);
        NotShown(near.btns[0], near.btns[1], near.panels[0]);
    }

    [Fact]
    public void FullFurnaceLitByTheBowDrillSmeltsOreAndHandsOutTheBar()
    {
        World();
        Furnace furnace = OldFurnace();
        AddOreTrigger chute = Make<AddOreTrigger>("OreChute");
        chute.SmeltFurnace = furnace.gameObject;
        Collider ore = Binnable("metalore"), sulfur = Binnable("sulfurore");
        // ConvertAll over a five-element int array only repeats the builder, giving five separate
        // binnable logs.
        Collider[] logs = Array.ConvertAll(new int[5], _ => Binnable("logs"));
        Frame();

        // Four logs and then a drill: logs read 4/5 and the coals stay unlit, so the drill does
        // not light a furnace short of wood.
        for (int i = 0; i < 4; i++)
            Enter(furnace, logs[i]);
        Enter(furnace, Thrown("BowDrill"));
        Frame();
        Assert.Equal("4/5", furnace.Logstxt.text);
        NotShown(furnace.coalslit);

        // With the fifth log in and ore and sulfur fed through the chute, after 5 s the texts read
        // 5/5, 1000%, ore 1, metal 30% and sulfur 25%. Both resources end up binned and hidden.
        Enter(furnace, logs[4]);
        Enter(chute, ore);
        Enter(chute, sulfur);
        PlayerLoop.Run(5f);
        Assert.Equal("5/5", furnace.Logstxt.text);
        Assert.Equal("1000%", furnace.FireWoodLitText.text);
        Assert.Equal("1", furnace.MetalOretxt.text);
        Assert.Equal("30%", furnace.MetalOreTimertxt.text);
        Assert.Equal("25%", furnace.SulfurTimertxt.text);
        Assert.Equal("DeadAnimals", ore.transform.parent.name);
        NotShown(ore.gameObject, sulfur.gameObject);
        Shown(furnace.wood);

        // Now the drill lights the coals and hides the wood.
        Enter(furnace, Thrown("BowDrill"));
        Frame();
        Shown(furnace.coalslit);
        NotShown(furnace.wood);
        // After 31 s a bar has spawned at (3, 1, 0), both counts are back to 0 and the spawners
        // are hidden again. The fire text has dropped 31 points, from 1000% to 969%.
        PlayerLoop.Run(31f);
        Assert.Equal(new Vector3(3f, 1f, 0f), GameObject.Find("Metal(Clone)").transform.position);
        Assert.Equal("0", furnace.MetalOretxt.text);
        Assert.Equal("0", furnace.Sulfurtxt.text);
        NotShown(furnace.MetalSpawn, furnace.SulfurSpawn);
        Assert.Equal("969%", furnace.FireWoodLitText.text);
    }

    [Fact]
    public void FurnaceFuelTriggerTakesOneBowDrillAndLightsTheFullFurnaceThenTheWoodPileRefuelsIt()
    {
        World();
        Furnace furnace = OldFurnace();
        FurnaceFuelTrigger hatch = Make<FurnaceFuelTrigger>("FuelHatch");
        hatch.SmeltFurnace = furnace.gameObject;
        hatch.bowdrill = Item("BowDrill", BowDrillId);
        Wire(hatch);
        // Six logs into a furnace that holds five: the furnace fills and the sixth goes to the
        // wood pile, which reads 1.
        Collider[] logs = Array.ConvertAll(new int[6], _ => Binnable("logs"));
        Frame();

        foreach (Collider log in logs)
            Enter(furnace, log);
        Assert.Equal("1", furnace.WoodPiletxt.text);
        Collider drill = Thrown("BowDrill", BowDrillId), second = Thrown("BowDrill", BowDrillId);
        // Of two drills only the first is taken: it goes to the hatch's bin and one copy goes to
        // the inventory. The second keeps no parent. Two frames later the drill reads 1/1, the
        // logs 5/5 and the coals are lit.
        Enter(hatch, drill);
        Enter(hatch, second);
        Frame();
        Frame();
        Assert.Equal("1/1", furnace.BowDrilltxt.text);
        Assert.Equal("5/5", furnace.Logstxt.text);
        Shown(furnace.coalslit);
        Assert.Same(hatch.Binit.transform, drill.transform.parent);
        Assert.Null(second.transform.parent);
        BowDrillCopyHeld(hatch.bowdrill);

        // At 200.5 s the charcoal spawn shows and logs read 4/5. addtoFurnace moves the pile's log
        // in (pile 0, logs 5/5), and 4 s later the charcoal spawn is hidden again.
        PlayerLoop.Run(200.5f);
        Shown(furnace.CharcoalSpawn);
        Assert.Equal("4/5", furnace.Logstxt.text);
        furnace.addtoFurnace();
        Frame();
        Assert.Equal("0", furnace.WoodPiletxt.text);
        Assert.Equal("5/5", furnace.Logstxt.text);
        PlayerLoop.Run(4f);
        NotShown(furnace.CharcoalSpawn);
    }

    [Fact]
    public void FurnaceDoorButtonsOpenItOnceAndSwapTheCameraAndInfoButtonsShowPanels()
    {
        World();
        Camera fpsCamera = Make<Camera>("FPSCamera");
        Make<Camera>("WeaponCamera");
        Furnace furnace = OldFurnace();
        FurnaceSparkTrigger spark = furnace.GetComponent<FurnaceSparkTrigger>();
        AudioSource creak = furnace.furnacedooropen.GetComponent<AudioSource>();
        furnace.FurnaceInfo.SetActive(false);
        furnace.OreInfo.SetActive(false);
        Frame();

        // Both scripts answer the door. The furnace plays FURNACEDOOR with its creak, and the
        // spark trigger swaps the FPS camera for the furnace camera.
        furnace.opendoor();
        spark.opendoor();
        Assert.Equal("FURNACEDOOR", furnace.Blacksmith.GetComponent<Animation>().playing);
        Assert.True(creak.isPlaying);
        Shown(spark.FurnaceCamera);
        Assert.False(fpsCamera.enabled);
        // The creak is stopped by hand, so a second opendoor that does not replay it shows the
        // door does not reopen.
        creak.Stop();
        furnace.opendoor();
        Assert.False(creak.isPlaying);
        furnace.closedoor();
        spark.closedoor();
        Assert.Equal("FURNACEDOORCLOSE", furnace.Blacksmith.GetComponent<Animation>().playing);
        Assert.True(fpsCamera.enabled);
        NotShown(spark.FurnaceCamera);
        // Both info panels open. Only the furnace panel is checked after closeFurnaceInfo.
        furnace.showFurnaceInfo();
        furnace.showOreInfo();
        Shown(furnace.FurnaceInfo, furnace.OreInfo);
        furnace.closeFurnaceInfo();
        NotShown(furnace.FurnaceInfo);
    }

    // --- 7. The workbench ---

    // The workbench: resource texts and sounds, the items it makes (each named as its field), its
    // Create buttons wired as the scene wires them, and its drop-off trigger.
    static WorkStationAddRecourcesTrigger Workbench(out WorkStation bench)
    {
        bench = Make<WorkStation>("WorkStation");
        bench.HammerSound = Make<AudioSource>("HammerSound").gameObject;
        bench.AddSound = Make<AudioSource>("AddSound").gameObject;
        // Every product is a plain prefab named as its field, so a crafted item is found in the
        // scene as Name(Clone).
        Items(bench, ("PistolAmmo", -1), ("SniperAmmo", -1), ("ShotgunAmmo", -1), ("broadSword", -1), ("longSword", -1),
            ("C4Ammo", -1), ("GrenadeAmmo", -1), ("MotoloveAmmo", -1));
        // Crafted items appear at SpawnPos, here (0, 1, 4).
        Wire(bench).SpawnPos.transform.position = new Vector3(0f, 1f, 4f);
        // Reflection makes one Button per public WorkStation method whose name starts with Create,
        // named after it, so Click("CreatePistolAmmo") calls bench.CreatePistolAmmo.
        // CreateDelegate to UnityAction throws for any such method that takes arguments or returns
        // a value.
        foreach (System.Reflection.MethodInfo create in typeof(WorkStation).GetMethods())
            if (create.Name.StartsWith("Create"))
                Button(create.Name, null, (UnityEngine.Events.UnityAction)create.CreateDelegate(typeof(UnityEngine.Events.UnityAction), bench));
        WorkStationAddRecourcesTrigger trigger = Make<WorkStationAddRecourcesTrigger>("WorkbenchDropOff");
        trigger.workStation = bench.gameObject;
        return trigger;
    }

    [Fact]
    public void ResourcesDroppedOnTheWorkbenchCountUpAndPistolAmmoSpendsThem()
    {
        World();
        WorkStationAddRecourcesTrigger dropOff = Workbench(out WorkStation bench);
        // Two gunpowder, one metalscrap and a stone go in. Pistol ammo then spends 2 gunpowder and
        // 1 metal, bringing both texts to 0, and every drop is binned.
        Collider[] drops = { Binnable("gunpowder"), Binnable("gunpowder"), Binnable("metalscrap"), Binnable("stone") };
        Frame();

        foreach (Collider drop in drops)
            Enter(dropOff, drop);
        Assert.Equal("2", bench.gunpowderText.text);
        Assert.Equal("1", bench.metalText.text);
        Assert.All(drops, drop => Assert.Equal("DeadAnimals", drop.transform.parent.name));

        Click("CreatePistolAmmo");
        Assert.Equal("You Crafted Pistol Ammo", bench.msgText.text);
        Assert.Equal("0", bench.gunpowderText.text);
        Assert.Equal("0", bench.metalText.text);
        Assert.Equal(new Vector3(0f, 1f, 4f), GameObject.Find("PistolAmmo(Clone)").transform.position);
    }

    [Theory]
    [InlineData("CreateSniperAmmo", "SniperAmmo", "gunpowder:3 metalscrap:3")]
    [InlineData("CreateShotgunAmmo", "ShotgunAmmo", "gunpowder:6 metalscrap:2")]
    [InlineData("CreateBroadSword", "broadSword", "logs:2 metalscrap:8 cloth:1")]
    [InlineData("CreateLongSword", "longSword", "logs:1 metalscrap:5 cloth:1")]
    [InlineData("CreateC4", "C4Ammo", "gunpowder:1 metalscrap:1 cloth:1 Petrol:1")]
    [InlineData("CreateGrenade", "GrenadeAmmo", "gunpowder:2 metalscrap:2")]
    [InlineData("CreateMotolovCocktail", "MotoloveAmmo", "glassbottle:1 Petrol:1 cloth:1")]
    public void WorkbenchRecipeNeedsItsWholeCostThenSpendsIt(string create, string item, string cost)
    {
        World();
        WorkStationAddRecourcesTrigger dropOff = Workbench(out WorkStation bench);
        // A cost such as "gunpowder:3 metalscrap:3" splits into [gunpowder, 3] and [metalscrap,
        // 3]. Each pair becomes that many binnable resources tagged with the name.
        string[][] parts = Array.ConvertAll(cost.Split(' '), part => part.Split(':'));
        Collider[][] drops = Array.ConvertAll(parts, part => Array.ConvertAll(new int[int.Parse(part[1])], _ => Binnable(part[0])));
        Frame();

        // One of each resource short, the last ones dropped one at a time.
        foreach (Collider[] kind in drops)
            for (int i = 1; i < kind.Length; i++)
                Enter(dropOff, kind[i]);
        // Each pass clicks while still short, expects the failure message, and then drops that
        // kind's held-back resource. A two-kind recipe thus fails twice before the click that
        // crafts.
        foreach (Collider[] kind in drops)
        {
            Click(create);
            Assert.Equal("You Dont Have Enough Recources", bench.msgText.text);
            Enter(dropOff, kind[0]);
        }
        Assert.Null(GameObject.Find(item + "(Clone)"));
        Click(create);
        Assert.StartsWith("You Crafted", bench.msgText.text);
        Assert.NotNull(GameObject.Find(item + "(Clone)"));
        // Every count text is blank or 0 afterwards, so the whole cost was spent and nothing was
        // left over.
        foreach (Text count in new[] { bench.gunpowderText, bench.metalText, bench.fuelText, bench.bottleText, bench.clothText, bench.woodText })
            Assert.True(count.text == "" || count.text == "0", count.name + " " + count.text);
    }

    [Fact]
    public void WorkbenchShowsWhetherThePlayerCanCraftThere()
    {
        World();
        Make<WorkbenchTrigger>("Workbench");
        IsPlayerAtWorkbench hud = Wire(Make<IsPlayerAtWorkbench>("CraftMenu"));
        // Two frames pass before the first check. Each walk is followed by one frame before the
        // shown panel is read.
        Frame();
        Frame();
        Shown(hud.CantCraft);
        NotShown(hud.CanCraft);

        Walk("Workbench", true);
        Frame();
        Shown(hud.CanCraft);
        NotShown(hud.CantCraft);
        Walk("Workbench", false);
        Frame();
        Shown(hud.CantCraft);
        NotShown(hud.CanCraft);
    }

    [Fact]
    public void SpawnButtonsPutItemsInTheInventoryOrAtThePlayer()
    {
        World();
        HasPlayerGotWeapon spawns = Make<HasPlayerGotWeapon>("Spawns");
        spawns.player = m_Player;
        spawns.UltimateInventoryPro = m_Inventory.gameObject;
        Items(spawns, ("WoodPlanks", 30), ("EmptyWaterBottle", 31), ("Metal", MetalId), ("PistolAmmoSpawn", -1));
        m_Player.transform.position = new Vector3(5f, 0f, 5f);

        // Planks, bottle and metal go into the inventory (planks as ten). Pistol ammo is spawned
        // at the player's (5, 0, 5) instead.
        spawns.spawnplanks();
        spawns.spawnbottle();
        spawns.spawnmetal();
        spawns.spawnpistolammo();
        Assert.Equal("WoodPlanks x10\nEmptyWaterBottle x1\nMetal x1", m_Inventory.contentsText.text);
        Assert.Equal(new Vector3(5f, 0f, 5f), GameObject.Find("PistolAmmoSpawn(Clone)").transform.position);
    }

    // --- 8. Filling bottles ---

    // An empty bottle holding its fresh and dirty filled versions, hidden until it is dipped.
    static IsBottleinWater EmptyBottle()
    {
        // The HandWater image starts disabled and a HelpText label is made before the bottle
        // exists.
        Make<Image>("HandWater").enabled = false;
        Label("HelpText");
        IsBottleinWater bottle = Binnable("Emptybtl").gameObject.AddComponent<IsBottleinWater>();
        // The filled versions carry the clean and dirty water ids, so the inventory count shows
        // which one was handed over.
        bottle.FreshWaterBottle = Make<UI_Item>("Fresh Water", bottle.transform).gameObject;
        bottle.FreshWaterBottle.GetComponent<UI_Item>().itemID = CleanWaterId;
        bottle.DirtyWaterBottle = Make<UI_Item>("Dirty Water", bottle.transform).gameObject;
        bottle.DirtyWaterBottle.GetComponent<UI_Item>().itemID = DirtyWaterId;
        bottle.FreshWaterBottle.SetActive(false);
        bottle.DirtyWaterBottle.SetActive(false);
        return bottle;
    }

    [Fact]
    public void EmptyBottleDippedInFreshWaterComesBackFull()
    {
        World();
        DrinkWaterTrigger lake = Make<DrinkWaterTrigger>("Lake");
        IsBottleinWater bottle = EmptyBottle();
        Frame();

        // A fresh lake gives clean water and its message, and the empty bottle is hidden and moved
        // under the bin.
        Enter(lake, bottle);
        Assert.Equal(1, Held(CleanWaterId));
        Assert.Equal("Filled Bottle With Fresh Water", m_Hud.MsgText.text);
        NotShown(bottle.gameObject);
        Assert.Equal("DeadAnimals", bottle.transform.parent.name);
    }

    [Theory]
    [InlineData(typeof(FillWaterTrigger))]
    [InlineData(typeof(DrinkSeaWaterTrigger))]
    public void EmptyBottleDippedInSaltOrDirtyWaterComesBackDirty(Type water)
    {
        World();
        // AddComponent(Type) attaches either water script by type. Both give dirty water with the
        // salty message.
        Component sea = Make("Water").AddComponent(water);
        IsBottleinWater bottle = EmptyBottle();
        Frame();

        Enter(sea, bottle);
        Assert.Equal(1, Held(DirtyWaterId));
        Assert.Equal("Filled Bottle With Salty Water", m_Hud.MsgText.text);
        NotShown(bottle.gameObject);
    }

    [Fact]
    public void ChangeWaterBoolClearsTheBottleInWaterFlagWhenItStarts()
    {
        World();
        // Set true before the script exists, so reading false after one frame shows it cleared the
        // flag.
        m_Hud.GetComponent<CookingSmeltingInfo>().bottleInWater = true;
        Make<changewaterbool>("Shore");
        Frame();
        Assert.False(m_Hud.GetComponent<CookingSmeltingInfo>().bottleInWater);
    }

    // --- 9. The developer craft menu ---

    [Fact]
    public void F1ShowsTheDevCraftMenuWhoseButtonsGiveItems()
    {
        World();
        DevCraftMenu dev = Make<DevCraftMenu>("DevCraftMenu");
        dev.DevMenu = Make("DevMenu");
        dev.DevMenu.SetActive(false);
        dev.UltimateInventoryPro = m_Inventory.gameObject;
        dev.player = m_Player;
        string[] items = { "Bannana", "Coke", "tuna", "Hammer", "log", "plank", "rock", "Metal", "cloth", "fuel", "animalfat" };
        // Ids are 40 plus each name's position, so "Coke" gets 41 and "tuna" 42. The final
        // assertion expects each name once, in list order.
        Items(dev, Array.ConvertAll(items, item => (item, 40 + Array.IndexOf(items, item))));
        Frame();

        // F1 held over one frame shows the menu. It is released before the Give calls and pressed
        // again after a frame, which hides the menu.
        Input.SetKey(KeyCode.F1, true);
        Frame();
        Shown(dev.DevMenu);
        Input.SetKey(KeyCode.F1, false);
        dev.GiveFood();
        dev.GiveHammer();
        dev.GiveBuildingMaterials();
        dev.GiveRocksMetal();
        dev.GiveCloth();
        dev.GiveFuel();
        dev.GiveAnimalfat();
        Assert.Equal(string.Join("\n", Array.ConvertAll(items, item => item + " x1")), m_Inventory.contentsText.text);
        Frame();
        Input.SetKey(KeyCode.F1, true);
        Frame();
        NotShown(dev.DevMenu);
    }
}
