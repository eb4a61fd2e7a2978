// Weapons and animals: the hunting ground with its equip pickups (the 9 mm pistol and the C4), a
// lion whose kill shows its text and sends the body to the dead-animal bin (the core's
// "DeadAnimals"), a bear to stick C4 charges on, the detonate button that blows them up, and the
// HUD's hit marker. The core already holds the game canvas with its message line, the bin and the
// player's UFPSControlFreak2Input, through which the equip objects wield their weapons.
using UnityEngine;
using UnityEngine.UI;
using static Scene;

public static partial class Scenes
{
    /// <summary>The game scene's C4 charge and pistol bullet prefabs, which the player's weapons fire.</summary>
    static GameObject s_HuntC4, s_HuntBullet;

    static partial void BuildWeapons(GameScene game)
    {
        GameObject player = game.Player;
        Items items = game.Items;

        // The owned-gun flags on the game canvas (HasPistol and the others find it by name) and
        // the item prefabs its spawns hand out.
        HasPlayerGotWeapon owned = game.Canvas.GetComponent<HasPlayerGotWeapon>() ?? game.Canvas.AddComponent<HasPlayerGotWeapon>();
        owned.player = player;
        owned.UltimateInventoryPro = game.Inventory.gameObject;
        owned.WoodPlanks = owned.WoodPlanks ?? items["Wood Plank"];
        owned.Metal = owned.Metal ?? items["Metal"];
        owned.EmptyWaterBottle = owned.EmptyWaterBottle ?? items["Empty Water Bottle"];
        owned.PistolAmmoSpawn = owned.PistolAmmoSpawn ?? items["Pistol Ammo"];
        owned.C4AmmoSpawn = owned.C4AmmoSpawn ?? items.Add("C4", 62);

        // The pistol in the player's hands: out while it is wielded, it marks the pistol owned.
        GameObject camera = player.transform.Find("FPSCamera").gameObject;
        HuntOff(Make<HasPistol>("9mmPistol", camera.transform).gameObject);

        // The HUD's hit marker (found by its tag), hidden half a second after each showing.
        RawImage marker = Make<RawImage>("HuntHitMarker", game.Canvas.transform);
        marker.gameObject.tag = "Hitmark";
        marker.enabled = false;
        Make<CheckhitMarker>("HuntHitMarkerCheck", game.Canvas.transform).hitMarker = marker.gameObject;

        // The hunting ground: the equip pickups lie there, off until the player takes them.
        GameObject ground = Make("HuntingGround");
        ground.transform.position = new Vector3(150f, 1f, 150f);
        Equip9mmPisto pistol = Make<Equip9mmPisto>("HuntEquip9mmPistol", ground.transform);
        (pistol.Equipment, pistol.SpawnPos) = (pistol.gameObject, player);
        HuntOff(pistol.gameObject);
        EquipC4 c4 = Make<EquipC4>("HuntEquipC4", ground.transform);
        (c4.Equipment, c4.SpawnPos) = (c4.gameObject, player);
        HuntOff(c4.gameObject);

        // A lion, 20 m north: its kill text shows for two seconds; its body goes to the bin.
        GameObject lion = HuntAnimal("HuntLion", ground.transform, new Vector3(0f, 0f, 20f));
        lion.tag = "EmeraldAi";
        lion.AddComponent<PassToDeadAnimals>().enabled = false;
        lionkill kill = lion.AddComponent<lionkill>();
        (kill.lion, kill.ShowInfo, kill.Hidenfo) = (lion, "Lion Killed +50 XP", "");
        lion.AddComponent<HitMarkerTrigger>().stop = lion.GetComponent<HitMarkerTrigger>();

        // A bear, 15 m north-east: an enemy, which a thrown C4 sticks to.
        HuntAnimal("HuntBear", ground.transform, new Vector3(10f, 0f, 15f)).tag = "Enemy";

        // The C4 charge the player throws: a sticky grenade that explodes into HuntExplosion.
        GameObject charge = s_HuntC4 = Prefab("HuntC4");
        charge.tag = "C4Det";
        charge.AddComponent<Rigidbody>();
        charge.AddComponent<BoxCollider>();
        charge.AddComponent<vp_DamageHandler>().DeathSpawnObjects = new[] { Prefab("HuntExplosion") };
        charge.AddComponent<StickyGrenade>().c4 = charge;
        // A pistol bullet, as it hits what it is shot at.
        s_HuntBullet = Prefab("HuntBullet");
        s_HuntBullet.AddComponent<SphereCollider>();

        // The detonator and its button on the HUD: it blows every placed C4 and then goes.
        DetonateC4 detonator = Make<DetonateC4>("HuntDetonator", ground.transform);
        Button("HuntDetonateButton", game.Hud.transform, detonator.explode).gameObject.tag = "DetButton";
    }

    static GameObject HuntAnimal(string name, Transform ground, Vector3 at)
    {
        GameObject animal = Make(name, ground);
        animal.transform.localPosition = at;
        animal.AddComponent<BoxCollider>();
        animal.AddComponent<Emerald_Animal_AI>();
        return animal;
    }

    static GameObject HuntOff(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    static partial void PlayWeapons(GameScene game)
    {
        GameObject player = game.Player;
        UFPSControlFreak2Input hands = player.GetComponent<UFPSControlFreak2Input>();
        RawImage marker = GameObject.FindWithTag("Hitmark").GetComponent<RawImage>();
        Transform ground = GameObject.Find("HuntingGround").transform;

        Say("the player walks to the hunting ground and picks up a 9 mm pistol");
        player.transform.position = ground.position;
        player.transform.rotation = Quaternion.identity;
        GameObject pistolPickup = ground.Find("HuntEquip9mmPistol").gameObject;
        pistolPickup.SetActive(true);
        Play(0.2f);
        Say("the player wields " + (hands.WieldedWeapon ?? "nothing") + "; the pickup is " + (pistolPickup.activeSelf ? "still there" : "gone"));
        Say("the pistol is owned: " + game.Canvas.GetComponent<HasPlayerGotWeapon>().haspistol);

        Say("the player shoots the lion: the bullet hits");
        GameObject lion = GameObject.Find("HuntLion");
        Emerald_Animal_AI ai = lion.GetComponent<Emerald_Animal_AI>();
        HuntShoot(lion, 50);
        Say("the hit marker is " + (marker.enabled ? "shown" : "hidden") + "; the lion's health is " + ai.CurrentHealth);
        Play(0.6f);
        Say("the hit marker is " + (marker.enabled ? "shown" : "hidden"));
        Say("a second shot");
        HuntShoot(lion, 50);
        Say("the hit marker is " + (marker.enabled ? "shown" : "hidden") + "; the lion's health is " + ai.CurrentHealth);
        Play(0.1f);
        Say("the lion lies in " + (lion.transform.parent != null ? lion.transform.parent.name : "the open"));
        Play(0.5f);
        Say("the hit marker is " + (marker.enabled ? "shown" : "hidden"));
        Play(1.5f);

        Say("the player picks up C4 and throws two charges at the bear");
        GameObject c4Pickup = ground.Find("HuntEquipC4").gameObject;
        c4Pickup.SetActive(true);
        Play(0.2f);
        Say("the player wields " + (hands.WieldedWeapon ?? "nothing") + "; the pickup is " + (c4Pickup.activeSelf ? "still there" : "gone"));
        GameObject bear = GameObject.Find("HuntBear");
        GameObject[] charges = new GameObject[2];
        for (int i = 0; i < charges.Length; i++)
        {
            Vector3 aim = bear.transform.position - player.transform.position;
            charges[i] = Object.Instantiate(s_HuntC4, player.transform.position + Vector3.up, Quaternion.LookRotation(aim));
            Play(0.1f);
            Say("a charge flies at " + charges[i].GetComponent<Rigidbody>().velocity.magnitude + " m/s");
            // Physics carries it to the bear and reports the contact.
            Vector3 contact = bear.transform.position + new Vector3(0f, 1f, -0.5f + i);
            charges[i].transform.position = contact;
            Collision hit = new Collision(bear.GetComponent<Collider>(), Vector3.zero);
            hit.contacts[0].point = contact;
            charges[i].SendMessage("OnCollisionEnter", hit);
            Play(0.1f);
            Say("it sticks to " + charges[i].transform.parent.name + " at " + charges[i].transform.position
                + (charges[i].GetComponent<Rigidbody>() == null ? ", its rigidbody gone" : ", still flying"));
        }
        Say("the bear walks 3 m on, the charges with it");
        bear.transform.position += new Vector3(3f, 0f, 0f);
        Play(0.5f);
        Say("the charges are at " + charges[0].transform.position + " and " + charges[1].transform.position);

        Say("the player presses the detonate button");
        Click("HuntDetonateButton");
        Play(0.1f);
        int blasts = 0;
        foreach (Transform t in Object.FindObjectsOfType<Transform>())
            if (t.name == "HuntExplosion(Clone)")
                blasts++;
        Say(blasts + " explosions; the charges are " + (charges[0] == null && charges[1] == null ? "gone" : "still there")
            + "; the detonate button is " + (GameObject.Find("HuntDetonateButton") == null ? "gone" : "still there"));
        hands.hideweapon();
    }

    /// <summary>A pistol shot that hits: the bullet's contact, and the damage the weapon deals.</summary>
    static void HuntShoot(GameObject target, int damage)
    {
        GameObject bullet = Object.Instantiate(s_HuntBullet, target.transform.position, Quaternion.identity);
        target.SendMessage("OnCollisionEnter", new Collision(bullet.GetComponent<Collider>(), Vector3.forward * 300f));
        target.GetComponent<Emerald_Animal_AI>().Damage(damage);
        Object.Destroy(bullet);
        Play(0.02f);
    }

}
