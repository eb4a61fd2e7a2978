/*
 * Builds small scenes for the weapon scripts, drives them with PlayerLoop ticks and timed runs,
 * and checks active flags, enabled flags, fields and rigidbody state. Each test creates its
 * objects with Make, Prefab or Button from the static Scene import, fills the public fields the
 * script reads, then advances time in steps placed on either side of the expected timing. Shared
 * helpers build a C4 prefab, a Collision at a chosen point, a hidden hit marker tagged Hitmark,
 * and a player with a collider and a rigidbody. Explosions are found by the name
 * "Explosion(Clone)", which Unity gives a copy of the Explosion prefab.
 */
using System;
using UFPS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>Weapons: equipping and owning guns, the weapon icon and the zoom; C4 and grenades; hit markers and hazards.</summary>
public class WeaponTests : GameTest
{
    // --- Equipping ---

    [Theory]
    [InlineData(typeof(Equip9mmPisto), "9mmPistol")]
    [InlineData(typeof(Equip9mmSMG), "9mmSMG")]
    [InlineData(typeof(EquipC4), "C4")]
    [InlineData(typeof(EquipCrossBow), "CrossBow")]
    [InlineData(typeof(EquipBottleBomb), "BottleBomb")]
    public void AnEquipObjectComingAliveWieldsItsWeaponAndHidesItself(Type script, string weapon)
    {
        UFPSControlFreak2Input player = Make<UFPSControlFreak2Input>("AdvancedPlayerMobile");
        GameObject equip = Make(script.Name);
        // The equip object is switched off before its script is added, so Unity calls no Awake or
        // Start on it until Equipment and SpawnPos are set.
        equip.SetActive(false);
        Component equipScript = equip.AddComponent(script);
        // The fields are set by reflection because the script type changes with each case. Every
        // listed type must expose public Equipment and SpawnPos fields, or GetField returns null
        // and the SetValue call throws.
        script.GetField("Equipment").SetValue(equipScript, equip);
        script.GetField("SpawnPos").SetValue(equipScript, player.gameObject);
        // Half a second with the equip object inactive shows that nothing is wielded before it
        // comes alive.
        PlayerLoop.Run(0.5f);
        Assert.Null(player.WieldedWeapon);

        equip.SetActive(true);
        // The checks bracket the timing. After 0.06 s nothing is wielded yet. After a further 0.1
        // s (0.16 s in all) the case's weapon is wielded and the equip object has switched itself
        // off. The delay therefore lies between those two times.
        PlayerLoop.Run(0.06f);
        Assert.Null(player.WieldedWeapon);
        PlayerLoop.Run(0.1f);
        Assert.Equal(weapon, player.WieldedWeapon);
        Assert.False(equip.activeSelf);
    }

    [Fact]
    public void PickingUpThePistolBringsItOutAndMarksItOwned()
    {
        HasPlayerGotWeapon owned = Make<HasPlayerGotWeapon>("GameCanvas");
        UFPSControlFreak2Input player = Make<UFPSControlFreak2Input>("AdvancedPlayerMobile");
        // The pistol sits under the player's FPSCamera child and starts inactive. HasPistol is
        // added while the pistol is off, so the owned flag can only come from the pickup bringing
        // it out.
        GameObject pistol = Make("9mmPistol", Make<vp_FPCamera>("FPSCamera", player.transform).transform);
        pistol.SetActive(false);
        pistol.AddComponent<HasPistol>();
        Equip9mmPisto pickup = Make<Equip9mmPisto>("Equip9mmPistol");
        (pickup.Equipment, pickup.SpawnPos) = (pickup.gameObject, player.gameObject);

        PlayerLoop.Run(0.2f);
        Assert.True(pistol.activeSelf);
        Assert.True(owned.haspistol);
        // hideweapon is checked straight after the call, with no tick, so hiding the pistol must
        // take effect at once.
        player.hideweapon();
        Assert.False(pistol.activeSelf);
    }

    [Fact]
    public void EachGunPickupMarksOnlyItsOwnGunOwned()
    {
        HasPlayerGotWeapon owned = Make<HasPlayerGotWeapon>("GameCanvas");
        GameObject pistol = Make("Pistol");
        pistol.AddComponent<HasPistol>();
        GameObject shotgun = Make("Shotgun");
        // The shotgun and sniper start inactive, so their Has components stay idle. Each owned
        // flag should set only in the tick after its gun is switched on, and flags set earlier
        // stay set.
        shotgun.SetActive(false);
        shotgun.AddComponent<HasShotgun>();
        GameObject sniper = Make("Sniper");
        sniper.SetActive(false);
        sniper.AddComponent<HasSniper>();

        PlayerLoop.Tick(0.02f);
        Assert.True(owned.haspistol);
        Assert.False(owned.hasshotgun);
        Assert.False(owned.hassniper);

        shotgun.SetActive(true);
        PlayerLoop.Tick(0.02f);
        Assert.True(owned.hasshotgun);
        Assert.False(owned.hassniper);

        sniper.SetActive(true);
        PlayerLoop.Tick(0.02f);
        Assert.True(owned.hassniper);
    }

    [Fact]
    public void TheWeaponIconFollowsWhatIsInHand()
    {
        ShowWeaponIcon icons = Wire(Make<ShowWeaponIcon>("WeaponIcons"));
        // Shotgun, Axe and Torch are switched off, so Sniper is the only gun left active in the
        // first tick and SniperImg is the only image that should show.
        icons.Shotgun.SetActive(false);
        icons.Axe.SetActive(false);
        icons.Torch.SetActive(false);

        PlayerLoop.Tick(0.02f);
        Assert.True(icons.SniperImg.activeSelf);
        Assert.False(icons.ShotgunImg.activeSelf);
        Assert.False(icons.AxeImg.activeSelf);
        Assert.False(icons.TorchImg.activeSelf);

        // One gun is swapped for another between ticks, which checks both that the new image
        // appears and that the old one hides.
        icons.Sniper.SetActive(false);
        icons.Axe.SetActive(true);
        PlayerLoop.Tick(0.02f);
        Assert.False(icons.SniperImg.activeSelf);
        Assert.True(icons.AxeImg.activeSelf);

        icons.Axe.SetActive(false);
        icons.Torch.SetActive(true);
        PlayerLoop.Tick(0.02f);
        Assert.False(icons.AxeImg.activeSelf);
        Assert.True(icons.TorchImg.activeSelf);
        Assert.False(icons.ShotgunImg.activeSelf);
    }

    [Fact]
    public void ZoomingThroughTheScopeSwapsCrosshairAndFieldOfViewAndBack()
    {
        vp_FPPlayerEventHandler player = Make<vp_FPPlayerEventHandler>("AdvancedPlayerMobile");
        vp_SimpleCrosshair crosshair = player.gameObject.AddComponent<vp_SimpleCrosshair>();
        vp_FPCamera camera = Make<vp_FPCamera>("FPSCamera", player.transform);
        // The starting values 70 and 0.2 are not the zoomed ones, so the final checks show that
        // leaving the zoom restores them.
        camera.RenderingFieldOfView = 70f;
        camera.ShakeSpeed = 0.2f;
        binocularsscope scope = Make<binocularsscope>("Binoculars");
        scope.AdvancedPlayerMobile = player.gameObject;
        Wire(scope);
        PlayerLoop.Tick(0.02f);
        Assert.True(scope.DefaultCrosshairUI.activeSelf);
        Assert.False(scope.SniperCrosshairUI.activeSelf);

        // Zoom.Active is set directly rather than through input. One tick later the scope should
        // show the sniper crosshair, hide the first stufftodisable entry, turn off
        // vp_SimpleCrosshair, set the field of view to 9 and stop the camera shake.
        player.Zoom.Active = true;
        PlayerLoop.Tick(0.02f);
        Assert.True(scope.SniperCrosshairUI.activeSelf);
        Assert.False(scope.DefaultCrosshairUI.activeSelf);
        Assert.False(scope.stufftodisable[0].activeSelf);
        Assert.False(crosshair.enabled);
        Assert.Equal(9f, camera.RenderingFieldOfView);
        Assert.Equal(0f, camera.ShakeSpeed);

        player.Zoom.Active = false;
        PlayerLoop.Tick(0.02f);
        Assert.False(scope.SniperCrosshairUI.activeSelf);
        Assert.True(scope.DefaultCrosshairUI.activeSelf);
        Assert.True(scope.stufftodisable[0].activeSelf);
        Assert.True(crosshair.enabled);
        Assert.Equal(70f, camera.RenderingFieldOfView);
        Assert.Equal(0.2f, camera.ShakeSpeed);
    }

    [Fact]
    public void TheHudHidesWhileTheBinocularsAreUp()
    {
        vp_SimpleHUD hud = Make<vp_SimpleHUD>("AdvancedPlayerMobile");
        hidehud hide = Make<hidehud>("HudHider");
        hide.AdvancedPlayerMobile = hud.gameObject;
        Wire(hide);
        // bnocs starts inactive, so the first tick shows the normal HUD. Switching it on and then
        // off checks that the HUD and stufftodisable follow in both directions.
        hide.bnocs.SetActive(false);
        PlayerLoop.Tick(0.02f);
        Assert.True(hud.enabled);
        Assert.True(hide.stufftodisable[0].activeSelf);

        hide.bnocs.SetActive(true);
        PlayerLoop.Tick(0.02f);
        Assert.False(hud.enabled);
        Assert.False(hide.stufftodisable[0].activeSelf);

        hide.bnocs.SetActive(false);
        PlayerLoop.Tick(0.02f);
        Assert.True(hud.enabled);
        Assert.True(hide.stufftodisable[0].activeSelf);
    }

    // --- Explosives ---

    /// <summary>A C4 charge prefab: thrown forward, sticking to what is tagged Enemy, exploding into Explosion.</summary>
    static GameObject C4Prefab(bool withExplosion = true)
    {
        GameObject c4 = Prefab("C4");
        // The tag and components go on the prefab, so every Instantiate copy carries them.
        c4.tag = "C4Det";
        c4.AddComponent<Rigidbody>();
        vp_DamageHandler handler = c4.AddComponent<vp_DamageHandler>();
        // A charge built with no DeathSpawnObjects is a dud that leaves no explosion. This lets
        // the detonator test count explosions separately from charges.
        if (withExplosion)
            handler.DeathSpawnObjects = new[] { Prefab("Explosion") };
        // c4 points back at the prefab itself. Unity remaps references inside an instantiated
        // object to the copy, so each clone refers to itself.
        c4.AddComponent<StickyGrenade>().c4 = c4;
        return c4;
    }

    static Collision Hit(GameObject what, Vector3 point)
    {
        // Each call adds another BoxCollider to the object. The first contact point is set so that
        // sticking tests control where the charge lands.
        Collision hit = new Collision(what.AddComponent<BoxCollider>(), Vector3.zero);
        hit.contacts[0].point = point;
        return hit;
    }

    [Fact]
    public void AThrownC4SticksWhereItHitsAnEnemy()
    {
        GameObject thrown = UnityEngine.Object.Instantiate(C4Prefab(), new Vector3(0f, 1f, 0f), Quaternion.identity);
        PlayerLoop.Tick(0.02f);
        // The charge spawns at (0,1,0) with no rotation. After one tick it should move at 10 along
        // +z.
        Assert.Equal(new Vector3(0f, 0f, 10f), thrown.GetComponent<Rigidbody>().velocity);

        GameObject bear = Make("Bear");
        bear.tag = "Enemy";
        bear.transform.position = new Vector3(0f, 0f, 5f);
        // The collision is sent through SendMessage instead of physics, with a contact at
        // (0,1,4.5). Sticking should remove the Rigidbody, parent the charge to the bear and place
        // the charge at that contact.
        thrown.SendMessage("OnCollisionEnter", Hit(bear, new Vector3(0f, 1f, 4.5f)));
        PlayerLoop.Tick(0.02f);
        Assert.Null(thrown.GetComponent<Rigidbody>());
        Assert.Same(bear.transform, thrown.transform.parent);
        Assert.Equal(new Vector3(0f, 1f, 4.5f), thrown.transform.position);

        // Moving the bear by 3 along x carries its child to (3,1,4.5). No tick is needed because
        // Unity updates child transforms as soon as the parent moves.
        bear.transform.position += new Vector3(3f, 0f, 0f);
        Assert.Equal(new Vector3(3f, 1f, 4.5f), thrown.transform.position);
    }

    [Fact]
    public void AC4SticksOnlyToItsTagOrLayer()
    {
        GameObject prefab = C4Prefab();
        // The layer is set on the prefab before Instantiate, so the copy inherits it. The rock is
        // untagged and on the default layer, so the charge keeps its Rigidbody and has no parent.
        // The raft is on the Water layer, so the charge sticks to it.
        prefab.GetComponent<StickyGrenade>().layerToStickTo = "Water";
        GameObject thrown = UnityEngine.Object.Instantiate(prefab);
        PlayerLoop.Tick(0.02f);

        GameObject rock = Make("Rock");
        thrown.SendMessage("OnCollisionEnter", Hit(rock, Vector3.zero));
        PlayerLoop.Tick(0.02f);
        Assert.NotNull(thrown.GetComponent<Rigidbody>());
        Assert.Null(thrown.transform.parent);

        GameObject raft = Make("Raft");
        raft.layer = LayerMask.NameToLayer("Water");
        thrown.SendMessage("OnCollisionEnter", Hit(raft, Vector3.zero));
        PlayerLoop.Tick(0.02f);
        Assert.Null(thrown.GetComponent<Rigidbody>());
        Assert.Same(raft.transform, thrown.transform.parent);
    }

    [Fact]
    public void TheDetonatorExplodesEveryPlacedC4AndRemovesItsButtons()
    {
        GameObject prefab = C4Prefab();
        GameObject first = UnityEngine.Object.Instantiate(prefab, new Vector3(1f, 0f, 0f), Quaternion.identity);
        GameObject second = UnityEngine.Object.Instantiate(prefab, new Vector3(2f, 0f, 0f), Quaternion.identity);
        GameObject dud = UnityEngine.Object.Instantiate(C4Prefab(withExplosion: false));
        DetonateC4 detonator = Make<DetonateC4>("Detonator");
        Button button = Button("DetonateButton", null, detonator.explode);
        button.gameObject.tag = "DetButton";
        // A second DetButton-tagged object with no Button checks that removal reaches every tagged
        // object, not only the one that was clicked.
        GameObject other = Make("DetonateButton2");
        other.tag = "DetButton";
        PlayerLoop.Tick(0.02f);

        Click("DetonateButton");
        PlayerLoop.Tick(0.02f);
        // Unity's overloaded == reports destroyed objects as null. Destroy takes effect at the end
        // of the frame, which is why the tick comes before these checks.
        Assert.True(first == null && second == null && dud == null);
        Assert.True(button == null && other == null);
        Transform[] explosions = Array.FindAll(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name == "Explosion(Clone)");
        // There are two explosions for three charges because the dud has no DeathSpawnObjects. One
        // explosion should sit at (2,0,0), the second charge's position.
        Assert.Equal(2, explosions.Length);
        Assert.Contains(explosions, e => e.position == new Vector3(2f, 0f, 0f));
    }

    [Fact]
    public void AGrenadeGoesOffAtTheEndOfItsLifeTime()
    {
        GameObject grenade = Make("Grenade");
        grenade.transform.position = new Vector3(4f, 0f, 4f);
        grenade.AddComponent<vp_DamageHandler>().DeathSpawnObjects = new[] { Prefab("Explosion") };
        grenade.AddComponent<InheritedGrenade>().LifeTime = 3f;

        // With LifeTime 3, the grenade still exists at 2.9 s with no explosion. By 3.1 s it is
        // gone and an Explosion copy sits at its old position (4,0,4).
        PlayerLoop.Run(2.9f);
        Assert.False(grenade == null);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
        PlayerLoop.Run(0.2f);
        Assert.True(grenade == null);
        Assert.Equal(new Vector3(4f, 0f, 4f), GameObject.Find("Explosion(Clone)").transform.position);
    }

    // --- Hits ---

    static RawImage HitMarker()
    {
        RawImage marker = Make<RawImage>("HitMarker");
        marker.gameObject.tag = "Hitmark";
        // The marker starts disabled, and the hit tests watch only its enabled flag.
        marker.enabled = false;
        return marker;
    }

    [Fact]
    public void AHitShowsTheHitMarkerForHalfASecond()
    {
        RawImage marker = HitMarker();
        HitMarkerTrigger target = Make<HitMarkerTrigger>("Target");
        target.stop = target;
        PlayerLoop.Run(1f);
        Assert.False(marker.enabled);

        target.SendMessage("OnCollisionEnter", Hit(Make("Bullet"), Vector3.zero));
        // The marker turns on during the SendMessage call, before any tick. It is still on at 0.4
        // s and off by 0.6 s, so the hide delay lies between those times. The second hit shows the
        // marker can be shown again.
        Assert.True(marker.enabled);
        PlayerLoop.Run(0.4f);
        Assert.True(marker.enabled);
        PlayerLoop.Run(0.2f);
        Assert.False(marker.enabled);

        target.SendMessage("OnCollisionEnter", Hit(Make("Bullet"), Vector3.zero));
        Assert.True(marker.enabled);
        PlayerLoop.Run(0.6f);
        Assert.False(marker.enabled);
    }

    [Fact]
    public void TheMarkerCheckHidesEachShowingAfterHalfASecond()
    {
        RawImage marker = HitMarker();
        Make<CheckhitMarker>("HitMarkerCheck").hitMarker = marker.gameObject;
        PlayerLoop.Tick(0.02f);

        // Here the marker is switched on from outside, not by a hit. The check should turn it off
        // 0.4 to 0.6 s later.
        marker.enabled = true;
        PlayerLoop.Run(0.4f);
        Assert.True(marker.enabled);
        PlayerLoop.Run(0.2f);
        Assert.False(marker.enabled);

        // The idle second before the next showing shows that the delay counts from each showing,
        // not from when the scene started.
        PlayerLoop.Run(1f);
        marker.enabled = true;
        PlayerLoop.Run(0.4f);
        Assert.True(marker.enabled);
        PlayerLoop.Run(0.2f);
        Assert.False(marker.enabled);
    }

    static ExamplePlayerHealth HazardPlayer(string name)
    {
        ExamplePlayerHealth player = Make<ExamplePlayerHealth>(name);
        // The collider is needed as the OnTriggerEnter argument, and the Rigidbody is needed for
        // the velocity checks.
        player.gameObject.AddComponent<CapsuleCollider>();
        player.gameObject.AddComponent<Rigidbody>();
        return player;
    }

    [Fact]
    public void AHazardHurtsThePlayerAndThrowsThemUp()
    {
        ExamplePlayerHealth player = HazardPlayer("Player");
        GameObject hazard = Make("Spikes");
        hazard.AddComponent<ExampleHazardLogic>();
        PlayerLoop.Tick(0.02f);

        hazard.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        // The untouched deer below keeps health 100. The range 71 to 90 therefore means one hit
        // takes between 10 and 29 health.
        Assert.InRange(player.health, 71, 90);
        Assert.Equal(new Vector3(0f, 7.5f, 0f), player.GetComponent<Rigidbody>().velocity);
        // The upward velocity of 7.5 still holds at 0.2 s and is zero by 0.4 s.
        PlayerLoop.Run(0.2f);
        Assert.Equal(new Vector3(0f, 7.5f, 0f), player.GetComponent<Rigidbody>().velocity);
        PlayerLoop.Run(0.2f);
        Assert.Equal(Vector3.zero, player.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void AHazardSparesADeadPlayerAndAnythingElse()
    {
        ExamplePlayerHealth dead = HazardPlayer("Player");
        // Health 0 stands for a dead player. The deer differs from the living player only in its
        // name, so the test expects the hazard to ignore it on that basis.
        dead.health = 0;
        ExamplePlayerHealth deer = HazardPlayer("Deer");
        GameObject hazard = Make("Spikes");
        hazard.AddComponent<ExampleHazardLogic>();
        PlayerLoop.Tick(0.02f);

        hazard.SendMessage("OnTriggerEnter", dead.GetComponent<Collider>());
        hazard.SendMessage("OnTriggerEnter", deer.GetComponent<Collider>());
        Assert.Equal(100, deer.health);
        Assert.Equal(Vector3.zero, dead.GetComponent<Rigidbody>().velocity);
        Assert.Equal(Vector3.zero, deer.GetComponent<Rigidbody>().velocity);
    }
}
