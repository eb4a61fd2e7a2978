/*
 * Runs xUnit checks on the game's world scripts, driving each through a simulated player loop.
 * Every test builds its objects in code, wires the public fields by hand and ticks time forward
 * with PlayerLoop.Tick or Run before checking the result. Trigger behaviour is checked by sending
 * OnTriggerEnter and OnTriggerExit messages with colliders that differ only in name and tag.
 * Clocks add up within a test, so a timed check depends on every tick made before it. Press and
 * InAndOut factor out the repeated input and enter/exit patterns, and the other private helpers
 * only build objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>The world around the player: time and weather, areas and sound, HUD messages and views, scene helpers.</summary>
public class WorldTests : GameTest
{
    /// <summary>
    /// Builds a component on a fresh object and tags it, for scripts that tell objects apart by
    /// tag.
    /// </summary>
    static T Tagged<T>(string name, string tag) where T : Component
    {
        T component = Make<T>(name);
        component.tag = tag;
        return component;
    }

    /// <summary>
    /// A box collider acts as a trigger visitor. The tag is what separates the player from the
    /// truck or the deer here.
    /// </summary>
    static Collider Body(string name, string tag) => Tagged<BoxCollider>(name, tag);

    /// <summary>The visitor walking in shows what shown reads and walking out hides it; the other body changes nothing.</summary>
    static void InAndOut(Component trigger, Collider visitor, Collider other, Func<bool> shown)
    {
        // The wrong body enters first, so a trigger that reacts to any collider fails at once
        // instead of passing by accident.
        trigger.SendMessage("OnTriggerEnter", other);
        Assert.False(shown());
        trigger.SendMessage("OnTriggerEnter", visitor);
        Assert.True(shown());
        // The wrong body leaves while the visitor is still inside, and the area must stay shown.
        // This catches triggers that hide on any exit.
        trigger.SendMessage("OnTriggerExit", other);
        Assert.True(shown());
        trigger.SendMessage("OnTriggerExit", visitor);
        Assert.False(shown());
    }

    /// <summary>
    /// Holds the key for one tick and releases it on the next, so key-down and key-up fall on
    /// separate frames. Each call counts as exactly one press.
    /// </summary>
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        PlayerLoop.Tick(0.02f);
        Input.SetKey(key, false);
        PlayerLoop.Tick(0.02f);
    }

    /// <summary>
    /// Area targets start inactive, so a later true reading can only come from the trigger under
    /// test.
    /// </summary>
    static GameObject Hidden(string name)
    {
        GameObject go = Make(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Three clips with distinct names give the random picker something to choose between. The
    /// random-music test needs at least two different clips to be heard.
    /// </summary>
    static RandomMusic Music(string name)
    {
        RandomMusic music = Make<RandomMusic>(name);
        music.Music = new[] { new AudioClip { name = "A" }, new AudioClip { name = "B" }, new AudioClip { name = "C" } };
        return music;
    }

    [Fact]
    public void AnimalsAndLightsFollowTheUniStormHourAndTheDangerZone()
    {
        // The weather system's startTime is the hour the time script reads. Setting it to 12 makes
        // the first tick a daytime tick.
        UniStormMobileWeatherSystem_C weather = Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        weather.startTime = 12f;
        UniStormTimeEventExample_Mobile time = Tagged<UniStormTimeEventExample_Mobile>("LightsOnOff", "LightsOnOff");
        // The list starts empty, so any lamp found in it later was added during the run.
        time.LightList = new List<GameObject>();
        Wire(time);
        Light lamp = Tagged<Light>("Lamp", "NightLights");
        // The torch stand is created next to a lamp that already carries the NightLights tag.
        Make<AddLightToList>("TorchStand");
        PlayerLoop.Tick(0.02f);
        Assert.True(time.DayAnimals.activeSelf && time.AnimalHolder.activeSelf);
        Assert.False(time.NightAnimals.activeSelf || time.NightAnimalHolder.activeSelf);

        // After about 10 seconds of daytime, the tagged lamp is expected to be off and the first
        // scene light inactive.
        PlayerLoop.Run(10.1f);
        Assert.False(lamp.enabled || time.SceneLights[0].activeSelf);
        // This light is tagged after the first pass and must still be switched off within five
        // more seconds. That shows night lights are collected again over time, not only at start.
        Light torch = Tagged<Light>("Torch", "NightLights");
        PlayerLoop.Run(5f);
        Assert.False(torch.enabled);

        // Moving the hour to 21 must switch to night animals and relight every light within a
        // single tick.
        weather.startTime = 21f;
        PlayerLoop.Tick(0.02f);
        Assert.True(time.NightAnimals.activeSelf && time.NightAnimalHolder.activeSelf && !time.DayAnimals.activeSelf);
        Assert.True(lamp.enabled && torch.enabled && time.SceneLights[0].activeSelf);

        DangerZoneTrigger zone = Make<DangerZoneTrigger>("DangerZone");
        // The zone reaches the time script through this object reference. The animal sets then
        // follow zone entry and exit.
        zone.Uni = time.gameObject;
        Collider player = Body("AdvancedPlayerMobile", "Player");
        zone.SendMessage("OnTriggerEnter", player);
        PlayerLoop.Tick(0.02f);
        Assert.True(time.DangerZoneAnimals.activeSelf && time.AnimalsHolderDangerZone.activeSelf);
        Assert.False(time.NightAnimals.activeSelf || time.DayAnimals.activeSelf);
        zone.SendMessage("OnTriggerExit", player);
        PlayerLoop.Tick(0.02f);
        // On leaving the zone, the hour decides again: night animals return because the hour is
        // still 21.
        Assert.True(time.NightAnimals.activeSelf && !time.DangerZoneAnimals.activeSelf);
    }

    [Fact]
    public void AWeatherZoneSetsTheWeatherThatFollowsThePlayer()
    {
        UniStormMobileWeatherSystem_C weather = Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        // The weather system sits at y = 50. Following the player must keep that height.
        weather.transform.position = new Vector3(0f, 50f, 0f);
        Collider player = Body("AdvancedPlayerMobile", "Player");
        weather.gameObject.AddComponent<FollowUniStorm>().player = player.transform;
        WeatherZoneExample_C_Mobile zone = Make<WeatherZoneExample_C_Mobile>("SnowZone");
        zone.zoneWeather = 8;
        PlayerLoop.Tick(0.02f);

        // A truck entering the zone leaves the forecaster at 0, so only the player can change the
        // weather.
        zone.SendMessage("OnTriggerEnter", Body("Truck", "Truck"));
        Assert.Equal(0, weather.weatherForecaster);
        player.transform.position = new Vector3(300f, 12f, -80f);
        zone.SendMessage("OnTriggerEnter", player);
        PlayerLoop.Tick(0.02f);
        // The test expects zone weather 8 to give a temperature of 25.
        Assert.Equal(25f, weather.temperature);
        // The player is at (300, 12, -80) and the weather keeps its own y of 50, giving (300, 50,
        // -80). Only x and z follow.
        Assert.Equal(new Vector3(300f, 50f, -80f), weather.transform.position);
    }

    [Fact]
    public void F2SwitchesTheSceneBetweenDayAndNight()
    {
        SimpleDayNight sky = Make<SimpleDayNight>("DayNight");
        sky.SceneLight = Make<Light>("Sun");
        sky.NightIntensity = 0.1f;
        // Null-shader materials are enough, because only their identity is compared against
        // RenderSettings.skybox.
        sky.DaySkybox = new Material((Shader)null);
        sky.NightSkybox = new Material((Shader)null);

        // One second after the first F2, night is expected: night skybox and intensity 0.1. The
        // second F2 gives back the day skybox and intensity 1.
        Press(KeyCode.F2);
        PlayerLoop.Run(1f);
        Assert.Same(sky.NightSkybox, RenderSettings.skybox);
        Assert.Equal(0.1f, sky.SceneLight.intensity, 3);
        Press(KeyCode.F2);
        PlayerLoop.Run(1f);
        Assert.Same(sky.DaySkybox, RenderSettings.skybox);
        Assert.Equal(1f, sky.SceneLight.intensity, 3);
    }

    [Fact]
    public void AreaTriggersShowTheirPartOfTheWorldToTheirOwnVisitor()
    {
        Collider player = Body("AdvancedPlayerMobile", "Player"), truck = Body("Truck", "Truck"), deer = Body("Deer", "Untagged");
        JungleTrigger jungle = Make<JungleTrigger>("JungleEdge");
        TruckJungleTrigger truckJungle = Make<TruckJungleTrigger>("TruckJungleEdge");
        TruckJungleTrigger1 truckJungle1 = Make<TruckJungleTrigger1>("TruckJungleEdge1");
        // All three jungle triggers share one hidden object. Each InAndOut below must leave it
        // hidden again for the next check to start clean.
        jungle.jungle = truckJungle.jungle = truckJungle1.jungle = Hidden("Jungle");
        Oceantrigger ocean = Make<Oceantrigger>("Shore");
        TruckOceanTrigger truckOcean = Make<TruckOceanTrigger>("TruckShore");
        // The shore triggers share one-element arrays. Being at sea means the inside object is
        // shown and the outside object hidden at the same time.
        ocean.OutsideJungle = truckOcean.OutsideJungle = new[] { Make("Forest") };
        ocean.InsideJungle = truckOcean.InsideJungle = new[] { Hidden("Ocean") };
        CaveTrigger cave = Make<CaveTrigger>("CaveMouth");
        cave.Cave = Hidden("Cave");
        cave.CaveFog = Hidden("CaveFog");
        AnimalCullTrigger cull = Make<AnimalCullTrigger>("DeerArea");
        SkinnedMeshRenderer deerMesh = Make<SkinnedMeshRenderer>("DeerMesh");
        // Culling works on the renderer of this object. The check reads the SkinnedMeshRenderer's
        // enabled flag.
        cull.Animalrender = deerMesh.gameObject;
        DisableMeshOnTrees tree = Make<DisableMeshOnTrees>("Palm");
        // Each leaf gets a MeshCollider so the tree trigger has colliders to switch off.
        tree.Leaf1 = Make<MeshCollider>("Leaf1").gameObject;
        tree.Leaf2 = Make<MeshCollider>("Leaf2").gameObject;
        PlayerLoop.Tick(0.02f);

        InAndOut(jungle, player, truck, () => jungle.jungle.activeSelf);
        // The truck versions of the jungle triggers swap roles: the truck is the visitor and the
        // player the body to ignore.
        InAndOut(truckJungle, truck, player, () => jungle.jungle.activeSelf);
        InAndOut(truckJungle1, truck, player, () => jungle.jungle.activeSelf);
        Func<bool> atSea = () => ocean.InsideJungle[0].activeSelf && !ocean.OutsideJungle[0].activeSelf;
        InAndOut(ocean, player, truck, atSea);
        InAndOut(truckOcean, truck, player, atSea);
        InAndOut(cave, player, truck, () => cave.Cave.activeSelf && cave.CaveFog.activeSelf);
        // The cull trigger is checked twice, because both the player and the truck must show the
        // deer while the deer itself does not.
        InAndOut(cull, player, deer, () => deerMesh.enabled);
        InAndOut(cull, truck, deer, () => deerMesh.enabled);
        // Inside the tree area both leaf colliders are off and Leaf1 carries the tag MS.
        InAndOut(tree, player, truck, () => !tree.Leaf1.GetComponent<MeshCollider>().enabled && !tree.Leaf2.GetComponent<MeshCollider>().enabled && tree.Leaf1.tag == "MS");
        // After the last exit Leaf2 is expected to carry IOC, so leaving retags the leaves as well
        // as re-enabling their colliders.
        Assert.Equal("IOC", tree.Leaf2.tag);
    }

    [Fact]
    public void MusicAndAmbiencePlayWhileThePlayerIsInTheirArea()
    {
        Collider player = Body("AdvancedPlayerMobile", "Player"), truck = Body("Truck", "Truck");
        AudioSource danger = Music("DangerMusic").GetComponent<AudioSource>();
        // The danger trigger is given no field pointing to this source. Only the DangerMusic tag
        // links the two.
        danger.tag = "DangerMusic";
        DangerMusicTrigger dangerZone = Make<DangerMusicTrigger>("DangerZoneEdge");
        TriggerCaveMusic caveMouth = Make<TriggerCaveMusic>("CaveMouth");
        AudioSource cave = Music("CaveMusic").GetComponent<AudioSource>();
        caveMouth.CaveMusic = cave.gameObject;
        WaterSoundTrigger river = Make<WaterSoundTrigger>("River");
        AudioSource water = Make<AudioSource>("RiverSound");
        // The river sound is playing before the first tick and must be stopped by then. Only the
        // trigger can start it again.
        water.Play();
        river.Waterobj = water.gameObject;
        OceanSoundTrigger sea = Make<OceanSoundTrigger>("SeaSurface");
        AudioSource surf = Make<AudioSource>("Surf");
        sea.AboveWaterSurfacesound = surf.gameObject;
        EnterPickup door = Make<EnterPickup>("TruckDoor");
        door.enabled = false;
        sea.EnterTrigger = door.gameObject;
        PlayerLoop.Tick(0.02f);
        Assert.False(water.isPlaying);

        InAndOut(dangerZone, player, truck, () => danger.isPlaying);
        InAndOut(caveMouth, player, truck, () => cave.isPlaying);
        InAndOut(river, player, truck, () => water.isPlaying);
        // Above the sea surface the surf source is disabled rather than stopped, so the check
        // reads enabled.
        InAndOut(sea, player, truck, () => !surf.enabled);
        // With incar set, the truck counts as the player for the sea trigger. The deer is the body
        // that must change nothing.
        door.incar = true;
        InAndOut(sea, truck, Body("Deer", "Untagged"), () => !surf.enabled);
    }

    [Fact]
    public void RandomMusicKeepsPlayingClipsOfItsListUntilStopped()
    {
        RandomMusic music = Music("DangerMusic");
        AudioSource source = music.GetComponent<AudioSource>();
        PlayerLoop.Tick(0.02f);
        Assert.False(source.isPlaying);

        music.StartMusic();
        HashSet<AudioClip> heard = new HashSet<AudioClip>();
        // Each pass stops the clip by hand, then ticks once. The component must start another clip
        // from its own list within that tick.
        for (int i = 0; i < 30; i++)
        {
            Assert.True(source.isPlaying);
            Assert.Contains(source.clip, music.Music);
            heard.Add(source.clip);
            source.Stop();
            PlayerLoop.Tick(0.02f);
        }
        // Across 30 restarts more than one distinct clip must be heard, which shows the choice is
        // not fixed.
        Assert.True(heard.Count > 1);

        music.StopMusic();
        // After StopMusic no new clip may start, even across several ticks with the source idle.
        PlayerLoop.Run(0.1f);
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void ASecondPlayerMessageShowsForItsFullTime()
    {
        // The message scripts need an object named Player with an Animator to be present.
        Make("Player").AddComponent<Animator>();
        PlayerMsgManager messages = Make<PlayerMsgManager>("MiniMapCircle");
        messages.PlayerMessages = Make<Image>("PlayerMessages").gameObject;
        messages.MsgText = Label("MsgText");
        Image panel = messages.PlayerMessages.GetComponent<Image>();
        PlayerLoop.Tick(0.02f);

        messages.spiderdead();
        // A first message is gone after 4.1 seconds.
        PlayerLoop.Run(4.1f);
        Assert.False(panel.enabled);
        messages.spiderdead();
        Assert.True(panel.enabled);
        // The second message is still shown at 3.5 seconds and gone by 4.1. Its timer restarts
        // fully, so it does not inherit whatever was left of the first one's.
        PlayerLoop.Run(3.5f);
        Assert.True(panel.enabled);
        Assert.Equal("Spider Killed Exp+10", messages.MsgText.text);
        PlayerLoop.Run(0.6f);
        Assert.False(panel.enabled);
    }

    [Fact]
    public void ASignAfterASpiderMessageShowsOnTheEnabledMessageText()
    {
        Make("Player").AddComponent<Animator>();
        CraftingAndHealthMsgs canvas = Tagged<CraftingAndHealthMsgs>("GameCanvas", "GameCanvas");
        canvas.PlayerMessages = Make<Image>("PlayerMessages").gameObject;
        canvas.MsgText = Label("MsgText");
        PlayerMsgManager messages = Make<PlayerMsgManager>("MiniMapCircle");
        // Both message scripts write to the same panel and text, so the spider message can leave
        // the text in the state the sign then finds.
        messages.PlayerMessages = canvas.PlayerMessages;
        messages.MsgText = canvas.MsgText;
        AnyObjectInfoTrigger sign = Make<AnyObjectInfoTrigger>("CampSign");
        sign.ShowInfo = "Old camp: search the crates";
        PlayerLoop.Tick(0.02f);

        messages.spiderdead();
        PlayerLoop.Run(4.1f);
        // Once the spider message times out, the shared text is empty.
        Assert.Equal("", canvas.MsgText.text);
        sign.SendMessage("OnTriggerEnter", Body("AdvancedPlayerMobile", "Player"));
        // The sign must enable the text as well as fill it, because the expired message may have
        // left it disabled.
        Assert.True(canvas.MsgText.enabled);
        Assert.Equal("Old camp: search the crates", canvas.MsgText.text);
    }

    [Fact]
    public void HudMessagesAndInfoTriggersShowThenClear()
    {
        Collider player = Body("AdvancedPlayerMobile", "Player"), truck = Body("Truck", "Truck");
        CraftingAndHealthMsgs msgs = Tagged<CraftingAndHealthMsgs>("GameCanvas", "GameCanvas");
        Image panel = Make<Image>("PlayerMessages");
        msgs.PlayerMessages = panel.gameObject;
        msgs.MsgText = Label("MsgText");
        Text interact = Label("MsgTextInteract");
        AnyObjectInfoTrigger sign = Make<AnyObjectInfoTrigger>("CampSign");
        sign.ShowInfo = "Old camp";
        GetItemName bush = Make<GetItemName>("BerryBush");
        bush.ItemName = "Berry Bush";
        StoreBoxHelper box = Wire(Make<StoreBoxHelper>("StorageBox"));
        // The storage prompt starts hidden, so showing it is the trigger's own doing.
        box.StorageMsg.SetActive(false);
        PlayerLoop.Tick(0.02f);

        msgs.ClothLoot();
        // The cloth message clears both panel and text within 5.1 seconds.
        PlayerLoop.Run(5.1f);
        Assert.False(panel.enabled);
        Assert.Equal("", msgs.MsgText.text);
        InAndOut(sign, player, truck, () => msgs.MsgText.text == "Old camp");
        InAndOut(bush, player, truck, () => interact.text == "Berry Bush");
        InAndOut(box, player, truck, () => box.StorageMsg.activeSelf);
        // The bush is entered again with no exit after it. The interact text must still clear by
        // itself within 5.1 seconds.
        bush.SendMessage("OnTriggerEnter", player);
        PlayerLoop.Run(5.1f);
        Assert.Equal("", interact.text);
    }

    [Fact]
    public void GatheringNoticesSlideInAndCloseTogether()
    {
        HookLootMsgs hook = Make<HookLootMsgs>("HookLootMsgs");
        // Every public GameObject field of HookLootMsgs gets a hidden object named after the
        // field, with an Animation, so any notice the script opens can be checked.
        foreach (System.Reflection.FieldInfo field in typeof(HookLootMsgs).GetFields())
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(hook, Hidden(field.Name));
                ((GameObject)field.GetValue(hook)).AddComponent<Animation>();
            }
        // This interact prompt is set beforehand and must be cleared as soon as a notice opens.
        Label("MsgTextInteract").text = "Chop ?";
        PlayerLoop.Tick(0.02f);

        // Two notices open back to back. Logs slides in at once, and the treasure chest notice
        // outlasts it by about two seconds.
        hook.Showlogsmsg();
        hook.Showtreasurechestmsg();
        Assert.True(hook.logsmsg.activeSelf);
        Assert.Equal("MessageSlideIn", hook.logsmsg.GetComponent<Animation>().playing);
        Assert.Equal("", GameObject.Find("MsgTextInteract").GetComponent<Text>().text);
        PlayerLoop.Run(3.1f);
        // About 3.1 seconds in, planksmsg is already playing the slide-out. Notices the script
        // closes together include ones that were never opened here.
        Assert.Equal("Messsageslideout", hook.planksmsg.GetComponent<Animation>().playing);
        PlayerLoop.Run(2f);
        Assert.False(hook.logsmsg.activeSelf);
        Assert.True(hook.treasurechestmsg.activeSelf);
        PlayerLoop.Run(2f);
        Assert.False(hook.treasurechestmsg.activeSelf);
    }

    [Fact]
    public void TheMinimapCameraViewsButtonsAndPanelsFollowThePlayer()
    {
        uGUIMinimap map = Tagged<uGUIMinimap>("Minimap", "Minimap");
        map.headerAreaText = Label("MinimapHeader");
        Camera camera = Tagged<Camera>("MinimapCamera", "MinimapCamera");
        camera.orthographicSize = 20f;
        ZoneChanger zone = Make<ZoneChanger>("BanditCampZone");
        zone.zoneName = "Bandit Camp";
        MinimapElement marker = Make<MinimapElement>("PlayerMarker");
        SwitchCams cams = Wire(Make<SwitchCams>("CarCameraSwitch"));
        cams.View1.transform.position = Vector3.right;
        cams.View2.transform.position = Vector3.up;
        cams.View3.transform.position = Vector3.forward;
        ShowHideCamButtons buttons = Wire(Make<ShowHideCamButtons>("CamButtons"));
        DragPanels panel = Make<DragPanels>("CraftPanel");
        panel.transform.position = new Vector3(400f, 300f, 0f);
        PlayerLoop.Tick(0.02f);

        // A truck entering the zone leaves the minimap header empty. Only the player renames the
        // area.
        zone.SendMessage("OnTriggerEnter", Body("Truck", "Truck"));
        Assert.Equal("", map.headerAreaText.text);
        zone.SendMessage("OnTriggerEnter", Body("AdvancedPlayerMobile", "Player"));
        Assert.Equal("Bandit Camp", map.headerAreaText.text);
        // With the minimap camera at orthographic size 20, the player marker is expected at scale
        // (4, 2, 4).
        Assert.Equal(new Vector3(4f, 2f, 4f), marker.transform.localScale);
        // Four G presses cycle View1, View2, View3 and back to View1. The camera takes each view's
        // position, which is a different unit vector.
        foreach (Vector3 view in new[] { Vector3.right, Vector3.up, Vector3.forward, Vector3.right })
        {
            Press(KeyCode.G);
            Assert.Equal(view, cams.Cam.transform.position);
        }

        buttons.showbuttons();
        Assert.True(buttons.screenbtns.activeSelf && buttons.closecb.activeSelf && !buttons.opencb.activeSelf);
        buttons.hidebuttons();
        Assert.True(buttons.opencb.activeSelf);
        // Hiding the buttons also hides shoticon, which showbuttons never checks.
        Assert.False(buttons.screenbtns.activeSelf || buttons.closecb.activeSelf || buttons.shoticon.activeSelf);

        // Drag keeps the grab offset. The panel at (400, 300) grabbed at (350, 280) has offset
        // (50, 20), so the mouse at (500, 100) puts it at (550, 120).
        Input.mousePosition = new Vector3(350f, 280f, 0f);
        panel.BeginDrag();
        Input.mousePosition = new Vector3(500f, 100f, 0f);
        panel.OnDrag();
        Assert.Equal(new Vector3(550f, 120f, 0f), panel.transform.position);
    }

    [Fact]
    public void TheLogoTakesNineBulletHoles()
    {
        CobraLogoBulletHit logo = Make<CobraLogoBulletHit>("CobraLogo");
        Image[] holes = new Image[9];
        for (int i = 0; i < 9; i++)
        {
            holes[i] = Make<Image>("bullethole" + (i + 1));
            holes[i].enabled = false;
            // The nine hole fields are set through reflection by name, bullethole1 to bullethole9,
            // matching the holes array order.
            typeof(CobraLogoBulletHit).GetField("bullethole" + (i + 1)).SetValue(logo, holes[i].gameObject);
        }
        logo.BulletSound = Make<AudioSource>("BulletSound").gameObject;
        // After 0.4 seconds only the first hole shows and the bullet sound plays. By about 3.1
        // seconds all nine show.
        PlayerLoop.Run(0.4f);
        Assert.True(holes[0].enabled && logo.BulletSound.GetComponent<AudioSource>().isPlaying);
        Assert.False(holes[1].enabled);
        PlayerLoop.Run(2.7f);
        Assert.All(holes, hole => Assert.True(hole.enabled));
    }

    [Fact]
    public void SceneHelpersSortTheHierarchyWhenTheyStart()
    {
        AnimalsSpawnedHolder deer = Make<AnimalsSpawnedHolder>("DeerSpawn");
        deer.Animal = Make("Deer", deer.transform);
        DangerZoneAnimalsHolder bear = Make<DangerZoneAnimalsHolder>("BearSpawn");
        bear.Animal = Make("Bear", bear.transform);
        NightAnimalSpawnHolder wolf = Make<NightAnimalSpawnHolder>("WolfSpawn");
        wolf.Animal = Make("Wolf", wolf.transform);
        foreach (string holder in new[] { "Holder", "DangerZoneAnimals", "NightAnimals", "DeadAnimals" })
            Make(holder).tag = holder;
        GameObject rig = Make("Rig");
        rig.transform.position = new Vector3(5f, 0f, 0f);
        DetachFromParent rope = Make<DetachFromParent>("Rope", rig.transform);
        // The rig is at (5, 0, 0), so local right puts the rope at world (6, 0, 0). Detaching must
        // keep that world position.
        rope.transform.localPosition = Vector3.right;
        Detachchildren kit = Make<Detachchildren>("Kit");
        kit.stufftodetach = new[] { Make("Tent", rig.transform) };
        DetachRootui ui = Make<DetachRootui>("UIRoot");
        ui.RootUI = Make("InventoryUI", rig.transform);
        PassToBin carcass = Make<PassToBin>("DeadDeer");
        carcass.BinIt = carcass.gameObject;
        Camonoff cam = Make<Camonoff>("CamSwitch");
        cam.model = Make("Model");
        SetLeaftransform leaf = Make<SetLeaftransform>("Leaf");
        leaf.transform.position = new Vector3(7f, 0f, 9f);
        UI_Item house = Make<UI_Item>("House");
        house.gameObject.AddComponent<UIItemDisable>();
        Make<LockCursor>("CursorLock");
        GameObject music = Make<Keep>("MusicPlayer").gameObject;
        PlayerLoop.Tick(0.02f);

        Assert.Equal("Holder", deer.Animal.transform.parent.tag);
        Assert.Equal("DangerZoneAnimals", bear.Animal.transform.parent.tag);
        Assert.Equal("NightAnimals", wolf.Animal.transform.parent.tag);
        Assert.Equal(new Vector3(6f, 0f, 0f), rope.transform.position);
        // The ?? chain passes only if the rope, the tent and the inventory UI all have no parent.
        Assert.Null(rope.transform.parent ?? kit.stufftodetach[0].transform.parent ?? ui.RootUI.transform.parent);
        // house is a Unity object, so it reads false once destroyed. The UIItemDisable on it must
        // remove the object, and LockCursor must hide the cursor.
        Assert.False(cam.model.activeSelf || Cursor.visible || house);
        // The test expects the leaf at a height of 3020 after its first tick, while x and z are
        // left as set.
        Assert.Equal(3020f, leaf.transform.position.y);
        carcass.SendToBin();
        Assert.Equal("DeadAnimals", carcass.transform.parent.tag);
        // SendToBin moves the carcass under the DeadAnimals holder and deactivates it.
        Assert.False(carcass.gameObject.activeSelf);

        SceneManager.LoadScene("MainMenu");
        // After the scene load the Keep object survives while the rig is destroyed.
        Assert.True(music && !rig);
    }

    [Fact]
    public void TimedAndMovingHelpersActOverTime()
    {
        Make<Spin>("Fan").speed = 90f;
        MovePointToPoint lift = Make<MovePointToPoint>("Lift");
        lift.Platform = Make("Platform", lift.transform).transform;
        SetDefaultRotation stair = Make<SetDefaultRotation>("StairFix");
        stair.Stair = Make("Stair");
        stair.setrot = Make("Guide");
        stair.setrot.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
        RocksStart rocks = Make<RocksStart>("Rocks");
        rocks.SceneObjectsToEnable = new[] { Hidden("Rock") };
        Rigidbody log = Make<KinematicTimer>("FallenLog").gameObject.AddComponent<Rigidbody>();
        EnableCollider crate = Make<EnableCollider>("AirdropCrate");
        Rigidbody crateBody = crate.gameObject.AddComponent<Rigidbody>();
        BoxCollider crateBox = crate.gameObject.AddComponent<BoxCollider>();
        crateBox.enabled = false;
        csLightControl flash = Make<csLightControl>("MuzzleFlash");
        // The light field is _lihgt, spelled that way in the script. It starts at intensity 2.
        flash._lihgt = flash.gameObject.AddComponent<Light>();
        flash._lihgt.intensity = 2f;
        Light fire = Make<WFX_LightFlicker>("FireLight").GetComponent<Light>();
        PlayerLoop.Tick(0.02f);
        // The flicker light starts off and is on after 0.06 seconds more.
        Assert.False(fire.enabled);
        PlayerLoop.Run(0.06f);
        Assert.True(fire.enabled);
        Assert.Equal(45f, stair.Stair.transform.eulerAngles.y, 3);
        float top = 0f, back = 5f;
        // 46 ticks of 0.02 make 0.92 seconds. The lift must pass 4.9 on the way up, and only after
        // that is its lowest point tracked, which must fall below 0.1.
        for (int i = 0; i < 46; i++)
        {
            PlayerLoop.Tick(0.02f);
            top = Mathf.Max(top, lift.Platform.localPosition.y);
            back = top > 4.9f ? Mathf.Min(back, lift.Platform.localPosition.y) : back;
        }
        Assert.True(top > 4.9f && back < 0.1f);
        // By now 0.02 + 0.06 + 0.92 = 1.0 second has run, and at speed 90 the fan is expected at
        // 90 degrees.
        Assert.Equal(90f, GameObject.Find("Fan").transform.eulerAngles.y, 1);

        PlayerLoop.Run(0.48f);
        // At about 1.48 seconds in total the flash is near 1, down from 2. At 3.88 it is 0.
        Assert.InRange(flash._lihgt.intensity, 0.9f, 1.1f);
        PlayerLoop.Run(2.4f);
        Assert.Equal(0f, flash._lihgt.intensity);
        // The log is still non-kinematic at 3.88 seconds and kinematic by 4.08.
        Assert.False(log.isKinematic);
        PlayerLoop.Run(0.2f);
        Assert.True(log.isKinematic);
        Assert.False(rocks.SceneObjectsToEnable[0].activeSelf);
        PlayerLoop.Run(3f);
        // The rock is hidden at 4.08 seconds and active by 7.08.
        Assert.True(rocks.SceneObjectsToEnable[0].activeSelf);
        Assert.False(crateBody.isKinematic || crateBox.enabled);
        PlayerLoop.Run(3f);
        // The crate is still falling at 7.08 seconds. By 10.08 it is kinematic with its box
        // collider on, and EnableCollider has disabled itself.
        Assert.True(crateBody.isKinematic && crateBox.enabled && !crate.enabled);
    }

    [Fact]
    public void TheHeaterKnobTurnsOnceForEachPress()
    {
        RotateButton knob = Make<RotateButton>("HeaterKnob");
        PlayerLoop.Tick(0.02f);
        // The knob starts at 90 degrees on z after its first tick.
        Assert.Equal(90f, knob.transform.eulerAngles.z, 3);

        knob.HeaterOn();
        PlayerLoop.Run(0.04f);
        // Within 0.04 seconds HeaterOn reaches the identity rotation, and HeaterOff returns it to
        // 90 on z. Each call turns the knob once rather than keeping it spinning.
        Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, knob.transform.rotation), 2);
        knob.HeaterOff();
        PlayerLoop.Run(0.04f);
        Assert.Equal(90f, knob.transform.eulerAngles.z, 3);
    }
}
