using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using Object = UnityEngine.Object;

/// <summary>
/// Gathering: loot objects, the starter backpack, leaves, searching containers, air drops, mining,
/// traps, fishing, money and the flashlight. Items are counted in the inventory on "UltimateInv";
/// pickup messages show on the GameCanvas.
/// </summary>
public class GatheringTests : GameTest
{
    /// <summary>
    /// Set by Hud; Stock, NewItem, Has, Treasure and the shop test all read it, so Hud has to run
    /// first in each test.
    /// </summary>
    UI_Inventory m_Inv;
    /// <summary>
    /// The GameCanvas message label that pickup and search messages are written to; the loot test
    /// expects it to be empty again about 5 s after a message appears.
    /// </summary>
    Text m_Msg;
    /// <summary>
    /// The interact prompt label, MsgTextInteract; the search tests expect it to show the name of
    /// the container being looked at, "Search ?".
    /// </summary>
    Text m_Prompt;
    /// <summary>
    /// Item prefabs keyed by name and shared by every script in a test, so two fields with the same
    /// name get the same item; Hud clears it, so ids start again at 1 after a Restart.
    /// </summary>
    readonly Dictionary<string, GameObject> m_Items = new Dictionary<string, GameObject>();

    // ---- 1. Loot objects --------------------------------------------------------------------

    [Theory]
    [InlineData(typeof(AddLogsInventory), "log x5\nleaf x2", "Picked up 5 x Wood Logs , 2 x Long Leaf")]
    [InlineData(typeof(AddRockInventory), "Rock x10", "Picked up 10 x Rocks")]
    [InlineData(typeof(AddMetalOreInventory), "MetalRock x8\nRock x2", "Picked up 8 x Metal Ore , 2 x Rocks")]
    [InlineData(typeof(AddSulferOreInventory), "SulferRock x8\nRock x2", "Picked up 8 x Sulfer Ore , 2 x Rocks")]
    [InlineData(typeof(AddPlanksInventory), "Plank x5", "Picked up 5 x Wood Planks")]
    [InlineData(typeof(AddFishInventory), "Fish x1", "Picked up 1 x Raw Fish")]
    [InlineData(typeof(AddSmallAnimalLootInventory), "Meat x1\nFat x1\nCloth x1", "Picked up 1 x Meat, 1 x Animal Fat, 1 x Cloth")]
    [InlineData(typeof(AddMediumAnimalLootInventory), "Meat x2\nFat x2\nCloth x2", "Picked up 2 x Meat, 2 x Animal Fat, 2 x Cloth")]
    [InlineData(typeof(AddBigAnimalLootInventory), "Meat x4\nFat x3\nCloth x3", "Picked up 4 x Meat, 3 x Animal Fat, 3 x Cloth")]
    // The monster's message names the 8 metal it gives.
    [InlineData(typeof(AddMonsterLootInventory), "Bbomb x2\nMetal x8\nC4 x2", "Picked up 2 x Bottle Bomb, 8 x Metal, 2 x C4")]
    public void ALootObjectPutsItsItemsInTheInventoryAndSaysSo(Type loot, string contents, string message)
    {
        // The inventory must exist before Stock adds item prefabs to it.
        Hud();
        Stock(Make("Loot").AddComponent(loot));
        // One 0.02 s frame lets the loot script start, fill the inventory and post its message.
        PlayerLoop.Tick(0.02f);

        Assert.Equal(contents, m_Inv.contentsText.text);
        Assert.Equal(message, m_Msg.text);
        // 5.1 s is just past the message's lifetime, so afterwards the label is expected empty.
        PlayerLoop.Run(5.1f);
        Assert.Equal("", m_Msg.text);
    }

    // ---- 2. The starter backpack ------------------------------------------------------------

    [Fact]
    public void ANewSaveGetsTheStarterKitAndSavesIt()
    {
        // Backpack calls Hud itself, so this test needs no separate Hud call.
        BackpackCheckPickup pack = Backpack();
        PlayerLoop.Tick(0.02f);

        Assert.Equal(5, Has("Cloth"));
        Assert.Equal(6, Has("metal"));
        Assert.Equal(1, Has("pickaxe"));
        Assert.Equal(1, PlayerPrefs.GetInt("HasBackpack"));
        Assert.True(PlayerPrefs.HasKey("UI_Inventory"));
        // Once the kit is given, the bag is expected hidden and its button shown; Backpack made
        // the button inactive, so the script is what turns it on.
        Assert.False(pack.Bag.activeSelf);
        Assert.True(pack.BagButton.activeSelf);
    }

    [Fact]
    public void ALaterStartLoadsTheSavedInventoryInsteadOfTheKit()
    {
        Backpack();
        PlayerLoop.Tick(0.02f);
        // Removing all 6 metal and saving by hand makes the save differ from the kit, so the later
        // count of 0 metal shows that the save was loaded and no fresh kit was given.
        m_Inv.DecreaseItem(m_Items["metal"].GetComponent<UI_Item>().itemID, 6);
        m_Inv.GetComponent<UI_SaveSystem>().SaveInventory();

        // HasBackpack and the saved inventory stay in the PlayerPrefs file across this.
        Restart();
        // Hud clears m_Items, so NewItem hands out ids from 1 again as Stock fills the same fields
        // of the new pack.
        BackpackCheckPickup pack = Backpack();
        PlayerLoop.Tick(0.02f);

        Assert.Equal(0, Has("metal"));
        Assert.Equal(5, Has("Cloth"));
        Assert.False(pack.Bag.activeSelf);
        Assert.True(pack.BagButton.activeSelf);
    }

    // ---- 3. Leaves and bamboo ---------------------------------------------------------------

    [Theory]
    [InlineData("leaf")]
    [InlineData("bamboo")]
    public void TakingAPlantGivesFiveAndHidesItFor100Seconds(string kind)
    {
        Hud();
        HookLootMsgs hook = Hook();
        PickupLeaf plant = Make<PickupLeaf>("Plant");
        // The plant's Item is its own object, so the collider and renderer added here are the ones
        // it is expected to hide.
        plant.Item = plant.gameObject;
        BoxCollider box = plant.gameObject.AddComponent<BoxCollider>();
        MeshRenderer mesh = plant.gameObject.AddComponent<MeshRenderer>();
        plant.MissionCanvas = Make("MissionCanvas");
        // Stock only fills GameObject fields, so it leaves the isleaf and isbamboo flags set below
        // alone.
        Stock(plant);
        plant.isleaf = kind == "leaf";
        plant.isbamboo = kind == "bamboo";
        // The Take button calls takeitem directly, just as a tap on the UI would.
        Button("Take", null, plant.takeitem);
        PlayerLoop.Tick(0.02f);

        Click("Take");
        Assert.Equal(5, Has(kind));
        // Only the chosen kind is given; the other plant's item stays at 0.
        Assert.Equal(0, Has(kind == "leaf" ? "bamboo" : "leaf"));
        // The notice is read by reflection from the field named kind + "msg", so leafmsg or
        // bamboomsg on HookLootMsgs.
        GameObject notice = (GameObject)typeof(HookLootMsgs).GetField(kind + "msg").GetValue(hook);
        Assert.True(notice.activeSelf);
        Assert.False(box.enabled);
        Assert.False(mesh.enabled);

        // At 99 s the notice is expected gone but the plant still hidden; the extra 1.1 s passes
        // the 100 s mark, and the renderer and collider come back.
        PlayerLoop.Run(99f);
        Assert.False(notice.activeSelf);
        Assert.False(mesh.enabled);
        PlayerLoop.Run(1.1f);
        Assert.True(mesh.enabled);
        Assert.True(box.enabled);
    }

    [Fact]
    public void LeafGrowPutsANewLeafInPlaceOfOneThatIsGone()
    {
        // The script is expected to find these by name and tag: on start the plant moves under
        // Folage, and when it gives way it moves under the DeadAnimals bin.
        GameObject folage = Make("Folage");
        GameObject bin = Make("DeadAnimals");
        bin.tag = "DeadAnimals";
        LeafGrow plant = Make<LeafGrow>("Plant");
        // PassToAnimalBin points at the plant itself, so the plant is the object moved into the
        // bin below.
        plant.PassToAnimalBin = plant.gameObject;
        plant.LongLeaf = Make("LongLeaf", plant.transform);
        plant.LeafSpawn = Make("NewLeaf");
        plant.LeafSpawn.SetActive(false);
        PlayerLoop.Tick(0.02f);
        Assert.Same(folage.transform, plant.transform.parent);

        // While the leaf is still there, a second passes and nothing changes.
        PlayerLoop.Run(1f);
        Assert.True(plant.gameObject.activeSelf);
        Assert.False(plant.LeafSpawn.activeSelf);

        // Destroying the LongLeaf child is what sets off the regrow; the test expects the swap
        // within a tenth of a second.
        Object.Destroy(plant.LongLeaf);
        PlayerLoop.Run(0.1f);
        Assert.True(plant.LeafSpawn.activeSelf);
        Assert.Same(folage.transform, plant.LeafSpawn.transform.parent);
        Assert.False(plant.gameObject.activeSelf);
        Assert.Same(bin.transform, plant.transform.parent);
    }

    [Fact]
    public void WalkingIntoALeafTriggerTakesTheLeafAwayUntilItRespawns()
    {
        Player();
        TriggerLeafRespawn trigger = Make<TriggerLeafRespawn>("LeafTrigger");
        trigger.LongLeaf = Make("LongLeaf");
        // The 30 s RespawnTime decides when the leaf returns; the test checks just before it (29.9
        // s) and just after it (30.1 s).
        trigger.LongLeaf.AddComponent<vp_Respawner>().RespawnTime = 30f;
        PlayerLoop.Tick(0.02f);

        // Entering the trigger hides the leaf at once.
        Walk("LeafTrigger", true);
        Assert.False(trigger.LongLeaf.activeSelf);
        PlayerLoop.Run(29.9f);
        Assert.False(trigger.LongLeaf.activeSelf);
        PlayerLoop.Run(0.2f);
        Assert.True(trigger.LongLeaf.activeSelf);
    }

    // ---- 4. Searching -----------------------------------------------------------------------

    [Fact]
    public void SearchingACampBarrelWithTheHandKeyGivesItsItemsOnceAndSavesIt()
    {
        Hud();
        // The camera sits at the origin and looks along +z, and Searchable places containers 2 m
        // ahead, so the camera faces the container.
        Looker();
        BanditCampsLootPickups camp = Camp();
        // Slot 4 gets a SearchLoot keyed Barrelloot0; the key decides what is found and which
        // PlayerPrefs flag is written.
        Search(camp, 4, "Barrelloot0");
        PlayerLoop.Tick(0.02f);
        // The prompt shows the GetItemName text of the object looked at.
        Assert.Equal("Search ?", m_Prompt.text);

        // Press holds E for one frame and then allows two more frames for the search to run.
        Press(KeyCode.E);
        Assert.Equal(3, Has("Apple"));
        Assert.Equal(3, Has("Banana"));
        Assert.Equal(4, Has("animalfat"));
        Assert.Equal("You Found 3 x Apples, 3 x Bannanas, 4 x Animal Fat", m_Msg.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Barrelloot0"));
        Assert.False(camp.Loot[4].activeSelf);

        // A second E finds nothing more because the container is now hidden, so the count stays at
        // 3.
        Press(KeyCode.E);
        Assert.Equal(3, Has("Apple"));
    }

    [Fact]
    public void ACampCoinPotAddsAThousandToTheSavedCoins()
    {
        // Coins are set before the scene is built, so the pot's 1000 is added to 1200, giving
        // 2200.
        PlayerPrefs.SetInt("PLAYER_COINS", 1200);
        Hud();
        Looker();
        BanditCampsLootPickups camp = Camp();
        Search(camp, 6, "Potloot0");
        PlayerLoop.Tick(0.02f);

        Press(KeyCode.E);
        Assert.Equal(2200, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.Equal("You Found 1000 x Gold Coins", m_Msg.text);
        Assert.True(camp.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("Potloot0"));
        Assert.False(camp.Loot[6].activeSelf);
    }

    [Fact]
    public void LootedCampContainersStayHiddenAfterARestart()
    {
        // Flags set before the camp exists stand in for a save from an earlier run.
        PlayerPrefs.SetInt("Barrelloot0", 1);
        PlayerPrefs.SetInt("Campfire0", 1);
        Hud();
        BanditCampsLootPickups camp = Camp();
        PlayerLoop.Tick(0.02f);

        // With Campfire0 set, slot 10 is hidden and slot 11, which Camp made inactive, is expected
        // shown; slot 5 has no flag and stays shown.
        Assert.False(camp.Loot[4].activeSelf);
        Assert.True(camp.Loot[5].activeSelf);
        Assert.False(camp.Loot[10].activeSelf);
        Assert.True(camp.Loot[11].activeSelf);
    }

    [Fact]
    public void TheMineCrateGivesWaterAndFishOnceThePromptReadsSearch()
    {
        Hud();
        Player();
        OldMineLootRocksCheck mine = Make<OldMineLootRocksCheck>("OldMine");
        // Ten loot objects, MineLoot0 to MineLoot9; slot 9 becomes the crate.
        mine.Loot = Objects("MineLoot", 10);
        Stock(mine);
        SearchLootCave crate = Searchable(mine.Loot[9]).AddComponent<SearchLootCave>();
        crate.Loot = "Crateloot0";
        crate.LootPickups = mine.gameObject;
        // HandButton calls SearchAndTakeLoot directly, the on-screen counterpart of the E key.
        Button("HandButton", null, crate.SearchAndTakeLoot);
        PlayerLoop.Tick(0.02f);

        // Nothing is taken while the prompt does not read "Search ?".
        Click("HandButton");
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0, Has("Water"));

        // Entering the crate's trigger as the Player is what sets the prompt here.
        Walk("MineLoot9", true);
        Assert.Equal("Search ?", m_Prompt.text);
        Click("HandButton");
        PlayerLoop.Tick(0.02f);
        Assert.Equal(5, Has("Water"));
        Assert.Equal(5, Has("fish"));
        // The crate's own message, not the barrel's apples.
        Assert.Equal("You Found 5 x Clean Water , 5 x Cooked Fish", m_Msg.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Crateloot0"));
        Assert.False(mine.Loot[9].activeSelf);
    }

    [Fact]
    public void OpeningTheTreasureChestPaysFiveThousandAndCountsTheCrate()
    {
        PlayerPrefs.SetInt("PLAYER_COINS", 1200);
        Hud();
        HookLootMsgs hook = Hook();
        Looker();
        // Treasure builds a searchable crate 2 m ahead with its own CraftingMissions canvas;
        // istreasurechest selects the kind that pays coins.
        TreasureItem chest = Treasure();
        chest.istreasurechest = true;
        PlayerLoop.Tick(0.02f);

        Press(KeyCode.E);
        // 1200 + 5000 = 6200.
        Assert.Equal(6200, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.Equal(1, PlayerPrefs.GetInt("foundtreasurechest"));
        // The mission counter reads found/total, here 1 of 14.
        Assert.Equal("1/14", chest.MissionCanvas.GetComponent<CraftingMissions>().TreasureCratesFoundText.text);
        Assert.True(hook.treasurechestmsg.activeSelf);
        Assert.True(chest.CashSound.isPlaying);
        // 0.3 s after opening, the chest object itself is expected to be destroyed.
        PlayerLoop.Run(0.3f);
        Assert.True(chest == null);
    }

    [Fact]
    public void AWeaponCrateGivesTheGunAndTwoAmmoAndIsGoneAfterARestart()
    {
        Hud();
        HookLootMsgs hook = Hook();
        Looker();
        // isshotgun selects the crate that gives one shotgun and two rounds of shotgun ammo.
        Treasure().isshotgun = true;
        PlayerLoop.Tick(0.02f);

        Press(KeyCode.E);
        Assert.Equal(1, Has("shotgun"));
        Assert.Equal(2, Has("shotgunammo"));
        Assert.True(hook.shotgunmsg.activeSelf);

        // The rebuilt crate has the same flag and is expected to start inactive, because the
        // earlier pickup was saved.
        Restart();
        // Hud again before Treasure, because Treasure reads m_Inv and Stock needs a fresh m_Items.
        Hud();
        Hook();
        TreasureItem crate = Treasure();
        crate.isshotgun = true;
        PlayerLoop.Tick(0.02f);
        Assert.False(crate.gameObject.activeSelf);
    }

    // ---- 5. Air drops -----------------------------------------------------------------------

    [Fact]
    public void ThePlaneDropsASupplyWhoseChuteFoldsWhenItLands()
    {
        Player();
        AirDropItemTrigger zone = Make<AirDropItemTrigger>("DropZone");
        // Supplies are expected to appear at the drop zone's position.
        zone.transform.position = new Vector3(40f, 80f, 0f);
        zone.itemPrefabs = new[] { Supply("SupplyCrate"), Supply("WeaponCrate") };
        parachutetrigger ground = Make<parachutetrigger>("Ground");
        // The plane is a bare collider tagged Airplane; the zone reacts to it and not to the
        // Player.
        BoxCollider plane = Make<BoxCollider>("Plane");
        plane.tag = "Airplane";
        PlayerLoop.Tick(0.02f);

        // When the Player enters the zone, nothing is dropped.
        Walk("DropZone", true);
        Assert.Empty(Drops());
        // Each time the plane enters, one clone of a prefab appears at the zone.
        zone.SendMessage("OnTriggerEnter", plane);
        GameObject box = Assert.Single(Drops());
        Assert.Equal(zone.transform.position, box.transform.position);
        GameObject chute = box.transform.Find("Parachute").gameObject;
        GameObject helper = box.transform.Find("LocationHelper").gameObject;
        // After a second of falling, the chute is still out and the landing marker still hidden.
        PlayerLoop.Run(1f);
        Assert.True(chute.activeSelf);
        Assert.False(helper.activeSelf);

        // Sending the chute's collider to the ground trigger stands for the landing.
        ground.SendMessage("OnTriggerEnter", chute.GetComponent<Collider>());
        PlayerLoop.Tick(0.02f);
        Assert.False(chute.activeSelf);
        Assert.True(helper.activeSelf);
        Assert.False(box.GetComponent<checkdrop>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("disablechute"));

        // A second pass drops another supply, so clones add up: 2 in all.
        zone.SendMessage("OnTriggerEnter", plane);
        Assert.Equal(2, Drops().Count);
    }

    [Fact]
    public void TheAirdropInfoPausesTheGameWhileItShows()
    {
        AirdropInfoMsg info = Wire(Make<AirdropInfoMsg>("AirdropInfoMsg"));
        info.Airdropinfo.SetActive(false);
        Button("AirdropInfo", null, info.showairdropinfo);
        Button("CloseAirdropInfo", null, info.hideairdropinfo);
        PlayerLoop.Tick(0.02f);

        Click("AirdropInfo");
        PlayerLoop.Tick(0.02f);
        Assert.True(info.Airdropinfo.activeSelf);
        // Time stops while the info shows and goes back to 1 when it closes.
        Assert.Equal(0f, Time.timeScale);

        Click("CloseAirdropInfo");
        PlayerLoop.Tick(0.02f);
        Assert.False(info.Airdropinfo.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    // ---- 6. Mining --------------------------------------------------------------------------

    [Theory]
    [InlineData(typeof(MiningRocksToolCheck), typeof(AddRockInventory), "Rock x10")]
    [InlineData(typeof(OreRocksToolCheck), typeof(AddMetalOreInventory), "MetalRock x8\nRock x2")]
    public void ARockTakesHitsOnlyWhileThePlayerStandsAtItWithThePickaxe(Type check, Type loot, string contents)
    {
        Hud();
        Collider player = Player();
        // The tool checker on the GameCanvas holds the pickaxe flag that the rock check reads.
        WeaponsToolsChecker tools = GameObject.FindWithTag("GameCanvas").AddComponent<WeaponsToolsChecker>();
        GameObject rockLoot = Prefab("RockLoot");
        // RockLoot is spawned when the rock dies; Stock fills its item fields so the loot script
        // has items to give.
        Stock(rockLoot.AddComponent(loot));
        vp_DamageHandler rock = Make<vp_DamageHandler>("Rock");
        rock.DeathSpawnObjects = new[] { rockLoot };
        Component spot = Make("RockSpot").AddComponent(check);
        // The Rock field is set by reflection because the check script is only known as a Type.
        check.GetField("Rock").SetValue(spot, rock.gameObject);
        PlayerLoop.Tick(0.02f);

        // Two hits that should not count: one while standing at the rock without the pickaxe, and
        // one after the pickaxe is given but the player has left. The rock must survive both with
        // the inventory empty.
        spot.SendMessage("OnTriggerStay", player);
        rock.SendMessage("Damage", 10f);
        tools.pickaxe = true;
        spot.SendMessage("OnTriggerStay", player);
        spot.SendMessage("OnTriggerExit", player);
        rock.SendMessage("Damage", 10f);
        PlayerLoop.Tick(0.02f);
        Assert.True(rock != null);
        Assert.Equal("", m_Inv.contentsText.text);

        // Standing at the rock with the pickaxe, the same 10-damage hit is expected to break it,
        // spawn its loot and fill the inventory.
        spot.SendMessage("OnTriggerStay", player);
        rock.SendMessage("Damage", 10f);
        PlayerLoop.Tick(0.02f);
        Assert.True(rock == null);
        Assert.Equal(contents, m_Inv.contentsText.text);
    }

    // ---- 7. Traps ---------------------------------------------------------------------------

    [Fact]
    public void AnAnimalTrapHoldsACatchFrom20HoursThatTheHandKeyTakes()
    {
        Hud();
        // Traps sets the clock to one hour every 6 s.
        Traps();
        AnimalTrap trap = (AnimalTrap)Trap(typeof(AnimalTrap));
        // 19 hours (114 s) is one hour short of the 20 at which a catch appears.
        PlayerLoop.Run(Hours(19));
        Walk("Trap", true);
        Assert.Equal("Empty animal trap", Find<Text>("TrapTextInteract").text);

        // At the 20th hour the catch appears: the door moves to the closed marker's position and
        // the latch hides.
        PlayerLoop.Run(Hours(1));
        Assert.Equal("You trapped a rabbit", Find<Text>("TrapTextInteract").text);
        Assert.Equal("Take Meat ?", Find<Text>("HelpText").text);
        // The HandWater image is expected to be enabled while there is a catch to take.
        Assert.True(Find<Image>("HandWater").enabled);
        Assert.Equal(trap.trpclosed.transform.position, trap.trapdoor.transform.position);
        Assert.False(trap.traplatch.activeSelf);

        // Taking the catch resets the trap: the door goes back to the open position, the latch
        // shows again and the help text empties.
        Press(KeyCode.E);
        Assert.Equal(1, Has("AnimalSpawn"));
        Assert.Equal("Picked up Raw Meat", m_Msg.text);
        Assert.Equal("Empty animal trap", Find<Text>("TrapTextInteract").text);
        Assert.Equal("", Find<Text>("HelpText").text);
        Assert.Equal(trap.trpopen.transform.position, trap.trapdoor.transform.position);
        Assert.True(trap.traplatch.activeSelf);
    }

    [Fact]
    public void AFishTrapCountsHoursOnlyInTheWater()
    {
        Hud();
        Traps();
        Component trap = Trap(typeof(FishTrap));
        // The pond's trigger stands for water.
        FillWaterTrigger pond = Make<FillWaterTrigger>("Pond");
        // 21 hours out of the water give no catch.
        PlayerLoop.Run(Hours(21));
        Walk("Trap", true);
        Assert.Equal("Empty fish trap", Find<Text>("TrapTextInteract").text);
        // Leaving first makes the next Walk a fresh entry.
        Walk("Trap", false);

        // From the moment the trap enters the pond, 20 hours give a fish.
        pond.SendMessage("OnTriggerEnter", trap.GetComponent<Collider>());
        PlayerLoop.Run(Hours(20));
        Walk("Trap", true);
        Assert.Equal("You trapped a fish", Find<Text>("TrapTextInteract").text);
        Assert.Equal("Take fish ?", Find<Text>("HelpText").text);

        Press(KeyCode.E);
        Assert.Equal(1, Has("FishSpawn"));
        Assert.Equal("Picked up Raw Fish", m_Msg.text);
        Assert.Equal("Empty fish trap", Find<Text>("TrapTextInteract").text);
    }

    [Theory]
    [InlineData(typeof(AnimalTrap))]
    [InlineData(typeof(FishTrap))]
    public void AnUntakenTrapGoesToTheBinAt100Hours(Type kind)
    {
        Hud();
        Traps();
        Component trap = Trap(kind);
        // The pond entry is sent for both kinds, so the fish trap counts hours as well.
        Make<FillWaterTrigger>("Pond").SendMessage("OnTriggerEnter", trap.GetComponent<Collider>());
        // At 99 hours (594 s) the trap is still there; the 100th hour moves it under DeadAnimals
        // and deactivates it.
        PlayerLoop.Run(Hours(99));
        Assert.True(trap.gameObject.activeSelf);

        PlayerLoop.Run(Hours(1));
        Assert.False(trap.gameObject.activeSelf);
        Assert.Same(GameObject.FindWithTag("DeadAnimals").transform, trap.transform.parent);
    }

    // ---- 8. Fishing -------------------------------------------------------------------------

    [Fact]
    public void FishingModeTurnsTheRodAndItsButtonsOnAndOff()
    {
        FishingModeController mode = Make<FishingModeController>("FishingMode");
        mode.player = Make("Player");
        // The rod script sits on the player and starts disabled, so enabling it shows that fishing
        // mode began.
        QM_Fishing rod = mode.player.AddComponent<QM_Fishing>();
        rod.enabled = false;
        // Two fishing buttons that the mode shows and hides as a group.
        mode.Fishingobjs = Objects("FishingButton", 2);
        Button("Fish", null, mode.OpenFishing);
        Button("StopFishing", null, mode.CloseFishing);
        PlayerLoop.Tick(0.02f);

        Click("Fish");
        Assert.True(rod.enabled);
        Assert.All(mode.Fishingobjs, o => Assert.True(o.activeSelf));
        Click("StopFishing");
        Assert.False(rod.enabled);
        Assert.All(mode.Fishingobjs, o => Assert.False(o.activeSelf));
    }

    [Fact]
    public void TheCatchGameShowsOneButtonAtATime()
    {
        CatchaFishGame game = Make<CatchaFishGame>("CatchGame");
        game.objectPool = Objects("Tap", 3);
        // All taps start off, so any active tap was turned on by the game.
        foreach (GameObject tap in game.objectPool)
            tap.SetActive(false);
        PlayerLoop.Tick(0.02f);

        // Twelve draws check that every new random pick leaves exactly one tap active.
        for (int i = 0; i < 12; i++)
        {
            game.NewRandomObject();
            Assert.Single(game.objectPool, o => o.activeSelf);
        }
        game.CatchFish();
        Assert.True(game.FishCaught);
        game.disableButtons();
        Assert.DoesNotContain(game.objectPool, o => o.activeSelf);
    }

    // ---- 9. Money ---------------------------------------------------------------------------

    [Fact]
    public void PickedUpMoneyIsWhatTheShopSpends()
    {
        // 20 coins to start with; the wolf must leave this unchanged.
        PlayerPrefs.SetInt("PLAYER_COINS", 20);
        Hud();
        Player().gameObject.AddComponent<playerMoney>();
        Shopping shop = Make<Shopping>("Shop");
        // The shop adds purchases to the same inventory, so Has can see the banana.
        shop.UltimateInventoryPro = m_Inv.gameObject;
        shop.player = Make<vp_SimpleHUD>("ShopPlayer").gameObject;
        shop.CashSound = Make<AudioSource>("CashSound").gameObject;
        // NewItem gives the shop the same Banana prefab that Has looks up.
        shop.Banana = NewItem("Banana");
        Wire(shop);
        MoneyPickup cash = Wire(Make<MoneyPickup>("Cash"));
        cash.Wallet = GameObject.FindWithTag("Player");
        // A collider that is not tagged Player; cash must not be picked up by it.
        Collider wolf = Make<BoxCollider>("Wolf");
        PlayerLoop.Tick(0.02f);

        cash.SendMessage("OnTriggerEnter", wolf);
        Assert.Equal(20, PlayerPrefs.GetInt("PLAYER_COINS"));
        Walk("Cash", true);
        // Walking in adds 500: 20 + 500 = 520.
        Assert.Equal(520, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.False(cash.Cash.activeSelf);
        // Leaving and entering again adds nothing, because the cash is hidden after the first
        // pickup.
        Walk("Cash", false);
        Walk("Cash", true);
        Assert.Equal(520, PlayerPrefs.GetInt("PLAYER_COINS"));

        shop.OpenShopMenu();
        Assert.Equal("520", shop.CoinsText.text);
        // The banana costs 50: 520 goes to 470.
        shop.buyBannana();
        Assert.Equal("470", shop.CoinsText.text);
        Assert.Equal(1, Has("Banana"));
    }

    // ---- 10. Flashlight ---------------------------------------------------------------------

    [Fact]
    public void FTurnsTheFlashlightOnAndOffAndTheBatteryDrainsOnlyWhileOn()
    {
        GkFlashlight torch = Flashlight(100f);
        Light light = torch.GetComponent<Light>();
        AudioSource sound = torch.GetComponent<AudioSource>();
        // 0.3 s passes before the first key is pressed.
        PlayerLoop.Run(0.3f);

        // After two presses of F the light is expected on, with the on sound as the last one
        // played.
        Press(KeyCode.F);
        Press(KeyCode.F);
        Assert.True(light.enabled);
        Assert.Same(torch.onSound, sound.lastOneShot);
        PlayerLoop.Run(3f);
        // 3 s on takes about 1 point from 100, a drain of about a third of a point per second.
        Assert.InRange(torch.batteryPercentage, 98.9f, 99.1f);

        Press(KeyCode.F);
        Assert.False(light.enabled);
        Assert.Same(torch.offSound, sound.lastOneShot);
        // While the light is off the percentage does not move.
        float left = torch.batteryPercentage;
        PlayerLoop.Run(3f);
        Assert.Equal(left, torch.batteryPercentage);
    }

    [Fact]
    public void ALowBatteryDimsTheLightUntilItGoesOut()
    {
        // At 15 the light works but is dimmed: after 3 s its intensity is between 0.2 and 0.3.
        GkFlashlight torch = Flashlight(15f);
        Light light = torch.GetComponent<Light>();
        PlayerLoop.Run(0.3f);

        Press(KeyCode.F);
        PlayerLoop.Run(3f);
        Assert.True(light.enabled);
        Assert.InRange(light.intensity, 0.2f, 0.3f);

        // At about a third per second, 15 points last about 45 s; 3 + 45 = 48 s empties the
        // battery, and then the light goes off and its intensity returns to 1.
        PlayerLoop.Run(45f);
        Assert.Equal(0f, torch.batteryPercentage);
        Assert.False(light.enabled);
        Assert.Equal(1f, light.intensity);
    }

    [Fact]
    public void ABatteryPickupRechargesTheFlashlightUpToItsMaximum()
    {
        Player();
        // The flashlight starts empty.
        GkFlashlight torch = Flashlight(0f);
        GkBattery battery = Make<GkBattery>("Battery");
        battery.flashlightGameObject = torch;
        Wire(battery);
        GkBattery spare = Make<GkBattery>("SpareBattery");
        spare.flashlightGameObject = torch;
        spare.valuePerBattery = 450f;
        Wire(spare);
        PlayerLoop.Run(0.3f);

        // Walking into the default battery raises 0 to 120.
        Walk("Battery", true);
        Assert.Equal(120f, torch.batteryPercentage);
        PlayerLoop.Run(0.3f);
        // The battery object is expected to be destroyed after it is used.
        Assert.True(battery == null);
        Press(KeyCode.F);
        Assert.True(torch.GetComponent<Light>().enabled);

        // 450 on top of 120 would be 570, but the result is held to 500, the flashlight's maximum.
        Walk("SpareBattery", true);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(500f, torch.batteryPercentage);
    }

    // ---- The scene ----------------------------------------------------------------------------

    /// <summary>The HUD: the inventory on "UltimateInv", the GameCanvas message and the interact prompt.</summary>
    void Hud()
    {
        // Clears m_Items first because items belong to the inventory made here; ids start again at
        // 1.
        m_Items.Clear();
        m_Inv = Make<UI_Inventory>("UltimateInv");
        m_Inv.tag = "UltimateInv";
        // The tests compare inventory contents through this label's text.
        m_Inv.contentsText = Label("InventoryContents");
        m_Inv.gameObject.AddComponent<UI_SaveSystem>();
        GameObject canvas = Make("GameCanvas");
        canvas.tag = "GameCanvas";
        GameObject panel = Make("PlayerMessages", canvas.transform);
        // The message panel's Image starts disabled.
        panel.AddComponent<Image>().enabled = false;
        CraftingAndHealthMsgs msgs = canvas.AddComponent<CraftingAndHealthMsgs>();
        msgs.PlayerMessages = panel;
        msgs.MsgText = m_Msg = Label("MsgText", panel.transform);
        // The prompt label stands on its own, outside the canvas.
        m_Prompt = Label("MsgTextInteract");
    }

    /// <summary>
    /// Fills every unset GameObject field of a script with an inventory item named as the field (the
    /// same prefab for the same name), which the inventory can also restore from a save.
    /// </summary>
    T Stock<T>(T script) where T : Component
    {
        // Only public instance fields are filled, and any GameObject field the test has already
        // set is kept, as Backpack does with Bag before calling Stock.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType != typeof(GameObject) || (GameObject)field.GetValue(script) != null)
                continue;
            // The item is named after the field, which is how Has finds it later.
            field.SetValue(script, NewItem(field.Name));
        }
        // Returns the same script so that calls can be chained, as in Wire(Stock(crate)).
        return script;
    }

    GameObject NewItem(string name)
    {
        // The first call for a name makes an item with id m_Items.Count + 1, so ids run 1, 2, 3 in
        // order of first use; the item is added to itemPrefabs so a saved inventory can restore
        // it. Later calls return the same object.
        if (!m_Items.TryGetValue(name, out GameObject item))
        {
            m_Items[name] = item = Item(name, m_Items.Count + 1);
            m_Inv.itemPrefabs.Add(item);
        }
        return item;
    }

    int Has(string item)
    {
        // Throws KeyNotFoundException for a name that was never stocked.
        return m_Inv.CountItem(m_Items[item].GetComponent<UI_Item>().itemID);
    }

    static Collider Player()
    {
        CapsuleCollider player = Make<CapsuleCollider>("Player");
        player.tag = "Player";
        // The Player stands 20 m back along -z from the origin.
        player.transform.position = new Vector3(0f, 0f, -20f);
        return player;
    }

    /// <summary>A press and release of a key, and a frame for what it set off.</summary>
    static void Press(KeyCode key)
    {
        // Three frames in all, so each Press adds 0.06 s of game time.
        Input.SetKey(key, true);
        PlayerLoop.Tick(0.02f);
        Input.SetKey(key, false);
        PlayerLoop.Tick(0.02f);
        PlayerLoop.Tick(0.02f);
    }

    static void Restart()
    {
        // The PlayerPrefs file is not touched, so saved values carry over.
        PlayerLoop.Reset();
        Scene.Clear();
    }

    static GameObject[] Objects(string name, int count)
    {
        // Names run from name0 to name(count - 1).
        return Enumerable.Range(0, count).Select(i => Make(name + i)).ToArray();
    }

    static T Find<T>(string name) where T : Component
    {
        // Throws a NullReferenceException if no object has that name.
        return GameObject.Find(name).GetComponent<T>();
    }

    BackpackCheckPickup Backpack()
    {
        Hud();
        // Bag, BagButton and PickupButton are set before Stock, so Stock keeps them; BagButton
        // starts inactive so the test can see the pack turn it on.
        BackpackCheckPickup pack = Make<BackpackCheckPickup>("Backpack");
        pack.Bag = Make("Bag");
        pack.BagButton = Make("BagButton");
        pack.BagButton.SetActive(false);
        pack.PickupButton = Make("PickupButton");
        return Stock(pack);
    }

    /// <summary>The pickup notices, each panel with its slide animation, hidden until shown.</summary>
    static HookLootMsgs Hook()
    {
        HookLootMsgs hook = Wire(Make<HookLootMsgs>("HookPickups"));
        hook.tag = "HookPickups";
        // Expects Wire to have filled every public GameObject field; each panel gets an Animation
        // and starts hidden.
        foreach (FieldInfo field in typeof(HookLootMsgs).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            GameObject panel = (GameObject)field.GetValue(hook);
            panel.AddComponent<Animation>();
            panel.SetActive(false);
        }
        return hook;
    }

    /// <summary>The first-person camera looking along +z from the origin, with the hand interaction.</summary>
    static void Looker()
    {
        // The Hand image that the interaction uses.
        Make("Hand").AddComponent<Image>();
        Camera camera = Make<Camera>("FPSCamera");
        camera.tag = "MainCamera";
        camera.gameObject.AddComponent<BasicInteraction>();
    }

    /// <summary>A container 2 m in front of the camera whose name prompt reads "Search ?".</summary>
    static GameObject Searchable(GameObject container)
    {
        // 2 m along +z, straight ahead of the camera.
        container.transform.position = new Vector3(0f, 0f, 2f);
        container.AddComponent<BoxCollider>();
        container.AddComponent<GetItemName>().ItemName = "Search ?";
        return container;
    }

    BanditCampsLootPickups Camp()
    {
        BanditCampsLootPickups camp = Make<BanditCampsLootPickups>("BanditCamp");
        camp.gameObject.AddComponent<AudioSource>();
        // Twelve slots, CampLoot0 to CampLoot11; slot 11 starts inactive.
        camp.Loot = Objects("CampLoot", 12);
        camp.Loot[11].SetActive(false);
        return Stock(camp);
    }

    /// <summary>Makes the camp's container in that slot searchable for the named loot.</summary>
    static void Search(BanditCampsLootPickups camp, int slot, string loot)
    {
        // The search is keyed by the loot name and reports back to the camp object.
        SearchLoot search = Searchable(camp.Loot[slot]).AddComponent<SearchLoot>();
        search.Loot = loot;
        search.LootPickups = camp.gameObject;
    }

    TreasureItem Treasure()
    {
        // The crate hides itself when taken, and it adds to the test's inventory.
        TreasureItem crate = Searchable(Make("TreasureCrate")).AddComponent<TreasureItem>();
        crate.item = crate.gameObject;
        crate.inventory = m_Inv.gameObject;
        crate.MissionCanvas = Wire(Make<CraftingMissions>("MissionCanvas")).gameObject;
        return Wire(Stock(crate));
    }

    /// <summary>An air-drop prefab: the box with its parachute and the hidden marker shown on landing.</summary>
    static GameObject Supply(string name)
    {
        // Each supply prefab has a checkdrop script, a parachute tagged chute with a collider, and
        // a LocationHelper marker that starts hidden.
        GameObject box = Prefab(name);
        checkdrop drop = box.AddComponent<checkdrop>();
        drop.Heavybox = box;
        drop.Parachute = Make("Parachute", box.transform);
        drop.Parachute.tag = "chute";
        drop.Parachute.AddComponent<BoxCollider>();
        drop.locationhelper = Make("LocationHelper", box.transform);
        drop.locationhelper.SetActive(false);
        return box;
    }

    static List<GameObject> Drops()
    {
        // Keeping only names that end in "(Clone)" leaves out the Supply prefabs, which also carry
        // checkdrop.
        return Object.FindObjectsOfType<checkdrop>().Select(d => d.gameObject).Where(g => g.name.EndsWith("(Clone)")).ToList();
    }

    /// <summary>The weather clock at 8:00 with an hour every 6 s of game time, the trap prompts and the bin.</summary>
    static void Traps()
    {
        // A dayLength of 2.4 gives the 6 s hour that Hours assumes.
        Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor").dayLength = 2.4f;
        Make("HandWater").AddComponent<Image>().enabled = false;
        Label("HelpText");
        Label("TrapTextInteract");
        // The bin that traps and plants are moved under.
        Make("DeadAnimals").tag = "DeadAnimals";
        Player();
    }

    /// <summary>
    /// Game seconds in which the traps count that many more hours (a trap is set up 3 s into the
    /// clock's first hour, so each check falls mid-hour).
    /// </summary>
    static float Hours(int hours)
    {
        // 19 hours is 114 s and 100 hours is 600 s.
        return hours * 6f;
    }

    Component Trap(Type kind)
    {
        GameObject trap = Make("Trap");
        // The tag matches the trap kind.
        trap.tag = kind == typeof(FishTrap) ? "FishTrap" : "AnimalTrap";
        trap.AddComponent<BoxCollider>();
        // PassToBin acts on the trap itself.
        trap.AddComponent<PassToBin>().BinIt = trap;
        Component script = trap.AddComponent(kind);
        if (script is AnimalTrap animal)
        {
            // The door starts at the open marker's position (0, 1, 0) and the closed marker stays
            // at the origin, so the door's position tells open from closed.
            animal.trpopen = Make("TrapOpen");
            animal.trpopen.transform.position = new Vector3(0f, 1f, 0f);
            animal.trpclosed = Make("TrapClosed");
            animal.trapdoor = Make("TrapDoor", trap.transform);
            animal.trapdoor.transform.position = animal.trpopen.transform.position;
            animal.traplatch = Make("TrapLatch", trap.transform);
        }
        Stock(script);
        // Run here, so the callers' Hours spans count from 3 s into the clock.
        PlayerLoop.Run(3f);
        return script;
    }

    static GkFlashlight Flashlight(float battery)
    {
        GameObject torch = Make("Flashlight");
        // The light starts off.
        torch.AddComponent<Light>().enabled = false;
        GkFlashlight flashlight = Wire(torch.AddComponent<GkFlashlight>());
        flashlight.batteryPercentage = battery;
        return flashlight;
    }
}
