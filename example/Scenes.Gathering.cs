// Gathering: a bandit camp's barrel searched with the hand key (BasicInteraction on the camera), an
// old mine's crate searched with the hand button, a rock mined with the pickaxe into its loot, a
// cave monster's loot, and the flashlight on F. The animal trap is left out: its catch takes 20
// game hours, and the core's clock runs an hour a game minute.
using System;
using UnityEngine;
using static Scene;

public static partial class Scenes
{
    static partial void BuildGathering(GameScene game)
    {
        Items items = game.Items;
        // Items of the loot that the core's catalogue lacks (the banana as the shop has it).
        GameObject banana = items.Add("Banana", 11);
        GameObject fish = items.Add("Cooked Fish", 60);
        GameObject bottleBomb = items.Add("Bottle Bomb", 61);
        GameObject c4 = items.Add("C4", 62);

        // The camera's hand interaction: what its forward ray meets answers the hand key (E). It is
        // on only for the areas' parts that use it (it clears the prompt of whatever else it meets).
        GameObject camera = game.Player.transform.Find("FPSCamera").gameObject;
        if (camera.GetComponent<BasicInteraction>() == null)
            camera.AddComponent<BasicInteraction>().enabled = false;

        // The bandit camp: its 12 loot slots, the barrel (slot 4) searchable for Barrelloot0.
        BanditCampsLootPickups camp = Make<BanditCampsLootPickups>("GatherBanditCamp");
        camp.transform.position = new Vector3(-300f, 1f, 300f);
        camp.gameObject.AddComponent<AudioSource>();
        camp.Loot = GatherSlots("GatherCampLoot", 12, camp.transform);
        camp.Loot[4].name = "GatherCampBarrel";
        camp.Loot[11].SetActive(false);
        (camp.Apple, camp.Banana, camp.animalfat, camp.Cloth, camp.Axe, camp.Water, camp.fish, camp.c4) =
            (items["Apple"], banana, items["Animal Fat"], items["Cloth"], items["Axe"], items["Water Bottle"], fish, c4);
        GatherSearchable(camp.Loot[4]).AddComponent<SearchLoot>().Loot = "Barrelloot0";
        camp.Loot[4].GetComponent<SearchLoot>().LootPickups = camp.gameObject;

        // The old mine: its 10 loot slots, the crate (slot 9) found by walking in, taken with the hand button.
        OldMineLootRocksCheck mine = Make<OldMineLootRocksCheck>("GatherOldMine");
        mine.transform.position = new Vector3(-340f, 1f, 300f);
        mine.Loot = GatherSlots("GatherMineLoot", 10, mine.transform);
        mine.Loot[9].name = "GatherMineCrate";
        (mine.Water, mine.fish, mine.Apple, mine.Banana, mine.animalfat, mine.c4) =
            (items["Water Bottle"], fish, items["Apple"], banana, items["Animal Fat"], c4);
        SearchLootCave crate = GatherSearchable(mine.Loot[9]).AddComponent<SearchLootCave>();
        mine.Loot[9].GetComponent<Collider>().isTrigger = true;
        crate.Loot = "Crateloot0";
        crate.LootPickups = mine.gameObject;
        Button("GatherMineHandButton", game.Hud.transform, crate.SearchAndTakeLoot);

        // A rock in the mine (three hits) with the spot around it where the pickaxe reaches it;
        // broken, it leaves its loot of ten rocks.
        GameObject rockLoot = Prefab("GatherRockLoot");
        rockLoot.AddComponent<AddRockInventory>().Rock = items["Rocks"];
        vp_DamageHandler rock = Make<vp_DamageHandler>("GatherMineRock", mine.transform);
        rock.transform.localPosition = new Vector3(0f, 0f, 12f);
        rock.gameObject.AddComponent<BoxCollider>();
        rock.CurrentHealth = 30f;
        rock.DeathSpawnObjects = new[] { rockLoot };
        MiningRocksToolCheck spot = Make<MiningRocksToolCheck>("GatherRockSpot", rock.transform);
        BoxCollider reach = spot.gameObject.AddComponent<BoxCollider>();
        reach.isTrigger = true;
        reach.size = new Vector3(4f, 3f, 4f);
        spot.Rock = rock.gameObject;

        // A monster of the mine's depths: shot dead, it leaves its loot.
        GameObject monsterLoot = Prefab("GatherMonsterLoot");
        AddMonsterLootInventory loot = monsterLoot.AddComponent<AddMonsterLootInventory>();
        (loot.Bbomb, loot.Metal, loot.C4) = (bottleBomb, items["Metal"], c4);
        vp_DamageHandler monster = Make<vp_DamageHandler>("GatherCaveMonster", mine.transform);
        monster.transform.localPosition = new Vector3(0f, 0f, 20f);
        monster.CurrentHealth = 40f;
        monster.DeathSpawnObjects = new[] { monsterLoot };

        // The flashlight in the player's hand, off until F.
        GameObject torch = Make("GatherFlashlight", camera.transform);
        torch.AddComponent<Light>().enabled = false;
        Wire(torch.AddComponent<GkFlashlight>());
    }

    static GameObject[] GatherSlots(string name, int count, Transform parent)
    {
        GameObject[] slots = new GameObject[count];
        for (int i = 0; i < count; i++)
            slots[i] = Make(name + i, parent);
        return slots;
    }

    /// <summary>A container 2 m ahead of its place, with a collider and the name prompt "Search ?".</summary>
    static GameObject GatherSearchable(GameObject container)
    {
        container.transform.localPosition = new Vector3(0f, 0f, 2f);
        container.AddComponent<BoxCollider>();
        container.AddComponent<GetItemName>().ItemName = "Search ?";
        return container;
    }

    static partial void PlayGathering(GameScene game)
    {
        GameObject player = game.Player;
        Say("the player walks into the bandit camp, faces the barrel and presses the hand key (E)");
        GatherStand(player, GameObject.Find("GatherBanditCamp").transform.position);
        BasicInteraction hand = player.GetComponentInChildren<BasicInteraction>();
        bool handWasOn = hand.enabled;
        hand.enabled = true;
        Play(0.1f);
        Press(KeyCode.E);
        Play(0.1f);
        Say("the barrel is " + (GameObject.Find("GatherCampBarrel") == null ? "emptied and gone" : "still there"));
        Play(5.5f);

        Say("in the old mine the player walks up to a crate and taps the hand button");
        GatherStand(player, GameObject.Find("GatherMineCrate").transform.position);
        Walk("GatherMineCrate", true);
        Click("GatherMineHandButton");
        Play(0.1f);
        Say("the crate is " + (GameObject.Find("GatherMineCrate") == null ? "emptied and gone" : "still there"));
        Play(5.5f);

        Say("the player strikes the rock bare-handed, then wields the pickaxe and strikes three times");
        GatherStand(player, GameObject.Find("GatherMineRock").transform.position + new Vector3(0f, 0f, -1.5f));
        Walk("GatherRockSpot", true);
        vp_DamageHandler rock = GameObject.Find("GatherMineRock").GetComponent<vp_DamageHandler>();
        GatherHit("GatherRockSpot", rock, 10f);
        Say("the rock holds: health " + rock.CurrentHealth);
        // The pickaxe in hand: its wielding (a weapon event of the player asset) sets the tool flag.
        game.Canvas.GetComponent<WeaponsToolsChecker>().pickaxe = true;
        for (int i = 0; i < 3; i++)
            GatherHit("GatherRockSpot", rock, 10f);
        // The spot went with the rock: no exit is reported.
        game.Canvas.GetComponent<WeaponsToolsChecker>().pickaxe = false;
        Play(5.5f);

        Say("deeper in, the player shoots a cave monster dead");
        vp_DamageHandler monster = GameObject.Find("GatherCaveMonster").GetComponent<vp_DamageHandler>();
        for (int i = 0; i < 4 && monster != null; i++)
        {
            monster.SendMessage("Damage", 10f);
            Play(0.3f);
        }
        Play(5.5f);

        Say("in the dark of the mine the player switches the flashlight on with F, and off 6 s later");
        GkFlashlight torch = GameObject.Find("GatherFlashlight").GetComponent<GkFlashlight>();
        Press(KeyCode.F);
        Say("the flashlight is " + GatherLight(torch));
        Play(6f);
        Press(KeyCode.F);
        Say("the flashlight is " + GatherLight(torch));
        hand.enabled = handWasOn;
    }

    static string GatherLight(GkFlashlight torch)
    {
        return (torch.GetComponent<Light>().enabled ? "on" : "off") + ", battery " + Mathf.RoundToInt(torch.batteryPercentage) + "%";
    }

    /// <summary>The player at that place, facing and looking north (+z), as the camera's ray then goes.</summary>
    static void GatherStand(GameObject player, Vector3 at)
    {
        player.transform.position = at;
        player.transform.rotation = Quaternion.identity;
        player.transform.Find("FPSCamera").localRotation = Quaternion.identity;
    }

    /// <summary>A hit while the player stands in the tool spot, as physics reports the stay each step.</summary>
    static void GatherHit(string spot, vp_DamageHandler target, float damage)
    {
        if (target == null)
            return;
        GameObject.Find(spot).SendMessage("OnTriggerStay", GameObject.FindWithTag("Player").GetComponent<Collider>());
        target.SendMessage("Damage", damage);
        Play(0.5f);
    }

}
