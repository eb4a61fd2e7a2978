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
}
