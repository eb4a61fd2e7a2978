// Crafting: a campfire lit by a bow drill (meat cooks on it, water boils in a pot), a cooking fire
// with its panel, and a workbench. The meat is a deer's loot, the dirty water the kit's bottle
// filled at the sea, the metal the kit's; the bow drill, pot and gunpowder lie at the camp.
using System;
using UnityEngine;
using UnityEngine.Events;
using static Scene;
using Object = UnityEngine.Object;

public static partial class Scenes
{
    static partial void BuildCrafting(GameScene game)
    {
        CraftingItems(game.Items);
        Transform camp = Make("CraftingCamp").transform;
        camp.position = new Vector3(70f, 1f, -20f);

        // A deer; shot, it leaves a big animal's loot.
        vp_DamageHandler deer = Make<vp_DamageHandler>("CraftingDeer", camp);
        AddBigAnimalLootInventory loot = Prefab("CraftingDeerLoot").AddComponent<AddBigAnimalLootInventory>();
        loot.Meat = game.Items["Raw Meat"];
        loot.Fat = game.Items["Animal Fat"];
        loot.Cloth = game.Items["Cloth"];
        deer.DeathSpawnObjects = new[] { loot.gameObject };

        CraftingCampfire(game, camp);
        CraftingCooking(game, camp);
        CraftingBench(game, camp);
    }

    // The crafting items, tagged as the triggers take them. Raw meat cooks into the cooked meat it
    // holds, a dirty bottle boils into the purified one, the kit's empty bottle fills in water.
    static void CraftingItems(Items items)
    {
        CraftingBody(items.Add("Bow Drill", 70), "BowDrill");
        GameObject raw = CraftingBody(items.Add("Raw Meat", 71), "Rawmeat");
        items.Add("Cooked Meat", 72);
        GameObject dirty = CraftingBody(items.Add("Dirty Water Bottle", 73), "Dirtybtl");
        items.Add("Charcoal", 74);
        CraftingBody(items.Add("Gunpowder", 75), "gunpowder", true);
        CraftingBody(items["Metal"], "metalscrap", true);

        IsFoodOnTheCampfire cook = raw.AddComponent<IsFoodOnTheCampfire>();
        cook.CookedMsg = "Meat Cooked";
        cook.CookedMeat = CraftingHeld(raw, items["Cooked Meat"]);
        cook.CookingFlames = CraftingHide(Make("CookingFlames", raw.transform));
        IsBottleInfire boil = dirty.AddComponent<IsBottleInfire>();
        boil.CookedMsg = "Water Purified";
        boil.PurifiedWaterBottle = CraftingHeld(dirty, items["Water Bottle"]);
        boil.PurifiedWaterBottle.AddComponent<BoiledWater>();
        GameObject empty = CraftingBody(items["Empty Water Bottle"], "Emptybtl", true);
        IsBottleinWater fill = empty.AddComponent<IsBottleinWater>();
        fill.FreshWaterBottle = CraftingHeld(empty, items["Water Bottle"]);
        fill.DirtyWaterBottle = CraftingHeld(empty, dirty);
    }

    // The crafted campfire: the pit (SparkFire) and the fire it lights (a minute's wood), with its
    // spits and pot hook (CkPos). The bow drill and the pot lie by it.
    static void CraftingCampfire(GameScene game, Transform camp)
    {
        GameObject campfire = Make("CraftingCampfire", camp);
        campfire.AddComponent<vp_Remover>().enabled = false;
        GameObject fire = Make("CraftingFire", campfire.transform);
        fire.AddComponent<BoxCollider>().isTrigger = true;
        FireBurning burning = fire.AddComponent<FireBurning>();
        burning.DynamicCampFire = fire;
        burning.CraftedCampfire = campfire;
        burning.FireWoodLit = 60f;
        burning.FireWoodLitText = Label("CraftingFireTimeLeft", campfire.transform);
        fire.AddComponent<PlayerVitalsFire>();
        Wire(fire.AddComponent<CookingTrigger>());
        Wire(fire.AddComponent<CookingTriggerFish>());
        Wire(fire.AddComponent<BoilWaterTrigger>());
        CookingPotTrigger hook = fire.AddComponent<CookingPotTrigger>();
        hook.DynamicCampFire = fire;
        hook.pot = CraftingBody(Make("CraftingMetalPot", camp), "MetalPot");
        Wire(hook);

        GameObject pit = Make("CraftingFirePit", campfire.transform);
        pit.AddComponent<BoxCollider>().isTrigger = true;
        SparkFire spark = pit.AddComponent<SparkFire>();
        spark.DynamicCampFire = fire;
        spark.FireTrigger = spark.setfiretrigger = burning.FireTrigger = pit;
        spark.Binit = CraftingHide(Make("CraftingFirePitBin", campfire.transform));
        spark.bowdrill = game.Items["Bow Drill"];
        spark.ShowInfo = "Use A Bow Drill To Light The Fire";
        spark.Hidenfo = "";
        Object.Instantiate(spark.bowdrill, camp.position, Quaternion.identity).name = "CraftingBowDrill";

        // The logs, the ash and the flames (the last two hidden), then the fire unlit.
        Wire(burning);
        CraftingHide(burning.Ashpile);
        CraftingHide(burning.FireEffects);
        fire.GetComponent<BoxCollider>().enabled = false;
        foreach (Behaviour part in fire.GetComponents<Behaviour>())
            part.enabled = false;
    }

    // The cooking fire and its panel: slot buttons, log models and charcoal.
    static void CraftingCooking(GameScene game, Transform camp)
    {
        GameObject trigger = Make("CampCook", camp);
        trigger.AddComponent<BoxCollider>().isTrigger = true;
        trigger.AddComponent<AudioSource>();
        CampFireCookingInventory cooking = trigger.AddComponent<CampFireCookingInventory>();
        Transform at = trigger.transform;
        cooking.DynamicCampFire = Make("CampCookHeat", at);
        cooking.DynamicCampFire.AddComponent<BoxCollider>().enabled = false;
        cooking.DynamicCampFire.AddComponent<PlayerVitalsFire>().enabled = false;
        cooking.FireEffects = CraftingHide(Make("CampCookFlames", at));
        cooking.bin = CraftingHide(Make("CampCookBin", at));
        cooking.Logs = CraftingSlots(cooking, "Log", null, 9, at, true);
        cooking.BurntLogs = CraftingSlots(cooking, "BurntLog", null, 9, at);
        cooking.MeatOnfireModels = CraftingSlots(cooking, "MeatModel", null, 6, at);

        cooking.openbtn = CraftingHide(Button("CampCookOpenButton", game.Hud.transform, cooking.OpenFireInv).gameObject);
        cooking.CampfireIvnentoryPanel = Make("CampCookPanel", game.Canvas.transform);
        Transform panel = cooking.CampfireIvnentoryPanel.transform;
        Button("CampCookCloseButton", panel, cooking.CloseFireInv);
        cooking.IgniteBtn = Button("CampCookIgniteButton", panel, cooking.IgniteFire).gameObject;
        cooking.ExtinguishBtn = Button("CampCookExtinguishButton", panel, cooking.ExtinguishFire).gameObject;
        cooking.NoWoodTXT = CraftingHide(Make("CampCookNoWood", panel));
        cooking.LogsButtons = new[] { Make("CampCookLogs", panel) };
        cooking.RawMeatButtons = CraftingSlots(cooking, "RawMeat", "GiveRawMeat", 6, panel);
        cooking.CookedMeatButtons = CraftingSlots(cooking, "CookedMeat", "TakeMeat", 6, panel);
        cooking.CharcoalButtons = CraftingSlots(cooking, "Charcoal", "TakeCharCoal", 9, panel);
        Items items = game.Items;
        cooking.rMeat = items["Raw Meat"];
        cooking.Meat = items["Cooked Meat"];
        cooking.rFish = items.Add("Raw Fish", 76);
        cooking.Fish = items.Add("Cooked Fish", 60);
        cooking.dWater = items["Dirty Water Bottle"];
        cooking.Water = items["Water Bottle"];
        cooking.Log = items["Wood Log"];
        cooking.Charcoal = items["Charcoal"];
        // The slots' countdown texts, and the fish and water slots this camp leaves unused.
        Wire(cooking);
        CraftingHide(cooking.CampfireIvnentoryPanel);
    }

    // The workbench, its craft menu and drop-off, and two kegs of gunpowder by it.
    static void CraftingBench(GameScene game, Transform camp)
    {
        WorkStation bench = Make<WorkStation>("CampBench", camp);
        bench.HammerSound = Sound("CampBenchHammerSound", bench.transform);
        bench.AddSound = Sound("CampBenchAddSound", bench.transform);
        bench.SpawnPos = Make("CampBenchSpawnPos", bench.transform);
        bench.PistolAmmo = game.Items["Pistol Ammo"];
        bench.CraftMenu = Make("CampBenchCraftMenu", game.Canvas.transform);
        Transform menu = bench.CraftMenu.transform;
        bench.msgText = Label("CampBenchMsgText", menu);
        Button("CampBenchOpenCraftMenu", game.Hud.transform, bench.showCraftMenu);
        Button("CampBenchCloseCraftMenu", menu, bench.closeCraftMenu);
        bench.CreatePistolAmmoBtn = Button("CampBenchCreatePistolAmmo", menu, bench.CreatePistolAmmo).gameObject;
        // The resource texts, the other recipes' buttons and items, the guide and info panels.
        Wire(bench);
        CraftingHide(bench.CraftMenu);

        WorkStationAddRecourcesTrigger dropOff = Make<WorkStationAddRecourcesTrigger>("CampBenchDropOff", bench.transform);
        dropOff.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        dropOff.workStation = bench.gameObject;
        for (int i = 1; i <= 2; i++)
            Object.Instantiate(game.Items["Gunpowder"], bench.transform.position, Quaternion.identity).name = "CampBenchGunpowder" + i;
    }

    static partial void PlayCrafting(GameScene game)
    {
        CampFireCookingInventory cooking = GameObject.Find("CampCook").GetComponent<CampFireCookingInventory>();
        GameObject ash = GameObject.Find("CraftingFire").GetComponent<FireBurning>().Ashpile;

        Say("the player shoots a deer by the crafting camp");
        GameObject.Find("CraftingDeer").SendMessage("Damage", 100f);
        Play(1f);
        Say("the player fills the kit's empty bottle in the sea");
        CraftingDrop(game, "Empty Water Bottle", "SeaShore");
        Play(1f);

        Say("the player works the bow drill lying at the camp in the fire pit");
        Walk("CraftingFirePit", true);
        Play(1f);
        CraftingFall(GameObject.Find("CraftingBowDrill"), "CraftingFirePit");
        Play(0.5f);
        Say("the player drops raw meat on the fire, then the pot and the dirty bottle");
        CraftingDrop(game, "Raw Meat", "CraftingFire");
        CraftingFall(GameObject.Find("CraftingMetalPot"), "CraftingFire");
        CraftingDrop(game, "Dirty Water Bottle", "CraftingFire");
        Play(0.5f);

        Say("at the workbench the player drops gunpowder and metal and crafts pistol ammo");
        CraftingFall(GameObject.Find("CampBenchGunpowder1"), "CampBenchDropOff");
        CraftingFall(GameObject.Find("CampBenchGunpowder2"), "CampBenchDropOff");
        CraftingDrop(game, "Metal", "CampBenchDropOff");
        Click("CampBenchOpenCraftMenu");
        Click("CampBenchCreatePistolAmmo");
        Click("CampBenchCloseCraftMenu");

        Say("at the cooking fire the player opens the panel, drops raw meat in, lights it and waits");
        Walk("CampCook", true);
        Click("CampCookOpenButton");
        CraftingDrop(game, "Raw Meat", "CampCook");
        Click("CampCookIgniteButton");
        CraftingUntil(() => cooking.CookedMeatButtons[0].activeSelf, 30f);
        Click("CampCookCookedMeat0");
        GameObject boiled = game.Missions.MissionSucces[6];
        CraftingUntil(() => boiled.activeSelf, 15f);
        Say("the water has boiled; MissionSuccess6 shown: " + boiled.activeSelf + "; saved coins " + PlayerPrefs.GetInt("PLAYER_COINS"));
        if (boiled.activeSelf)
            Click("CloseMissionSuccess6");
        CraftingUntil(() => GameObject.Find("Cooked Meat") != null, 15f);
        Say("cooked meat lies on the campfire: " + (GameObject.Find("Cooked Meat") != null));

        CraftingUntil(() => cooking.CharcoalButtons[0].activeSelf, 20f);
        Say("the player takes a log's charcoal and puts the cooking fire out");
        Click("CampCookCharcoal0");
        Click("CampCookExtinguishButton");
        Click("CampCookCloseButton");
        Walk("CampCook", false);
        CraftingUntil(() => ash.activeSelf, 15f);
        Say("the campfire has burnt down to ash: " + ash.activeSelf);
    }

    // An item's body: its tag, a collider, a rigidbody and (binned) the bin that takes it.
    static GameObject CraftingBody(GameObject item, string tag, bool binned = false)
    {
        item.tag = tag;
        item.AddComponent<BoxCollider>();
        item.AddComponent<Rigidbody>();
        if (binned)
            item.AddComponent<PassToBin>().BinIt = item;
        return item;
    }

    // What an item turns into, held hidden inside it: the other item's name and id.
    static GameObject CraftingHeld(GameObject holder, GameObject item)
    {
        GameObject inside = Make(item.name, holder.transform);
        inside.AddComponent<UI_Item>().itemID = item.GetComponent<UI_Item>().itemID;
        return CraftingHide(inside);
    }

    // The cooking fire's numbered slots, hidden: buttons wired to method + number, or models.
    static GameObject[] CraftingSlots(Component script, string name, string method, int count, Transform parent, bool shown = false)
    {
        GameObject[] slots = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            slots[i] = method == null ? Make("CampCook" + name + i, parent) : Button("CampCook" + name + i, parent,
                (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), script, method + i)).gameObject;
            slots[i].SetActive(shown);
        }
        return slots;
    }

    // The player drops a held item (the inventory asset's part): a copy leaves the inventory and
    // the item falls into the trigger.
    static void CraftingDrop(GameScene game, string item, string into)
    {
        GameObject prefab = game.Items[item];
        int id = prefab.GetComponent<UI_Item>().itemID;
        if (game.Inventory.CountItem(id) == 0)
        {
            Say("the player holds no " + item);
            return;
        }
        game.Inventory.DecreaseItem(id, 1);
        game.Inventory.UpdateInventoryUI();
        GameObject dropped = Object.Instantiate(prefab, game.Player.transform.position, Quaternion.identity);
        PlayerLoop.Tick(0.02f);
        CraftingFall(dropped, into);
    }

    // An object falling into a trigger, as physics reports it.
    static void CraftingFall(GameObject item, string into)
    {
        GameObject.Find(into).SendMessage("OnTriggerEnter", item.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
    }

    static void CraftingUntil(Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds * 50f && !done(); i++)
            PlayerLoop.Tick(0.02f);
    }

    static GameObject CraftingHide(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

}
