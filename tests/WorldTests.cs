using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scene;
using Object = UnityEngine.Object;

/// <summary>The world around the player: time and weather, areas and sound, the mine, HUD messages, scene helpers.</summary>
public class WorldTests : GameTest
{
    static Collider Body(string name, string tag)
    {
        BoxCollider body = Make<BoxCollider>(name);
        body.tag = tag;
        return body;
    }

    /// <summary>The visitor walking in shows what shown reads and walking out hides it; the other body changes nothing.</summary>
    static void InAndOut(Component trigger, Collider visitor, Collider other, Func<bool> shown)
    {
        trigger.SendMessage("OnTriggerEnter", other);
        Assert.False(shown());
        trigger.SendMessage("OnTriggerEnter", visitor);
        Assert.True(shown());
        trigger.SendMessage("OnTriggerExit", other);
        Assert.True(shown());
        trigger.SendMessage("OnTriggerExit", visitor);
        Assert.False(shown());
    }

    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        PlayerLoop.Tick(0.02f);
        Input.SetKey(key, false);
        PlayerLoop.Tick(0.02f);
    }

    static GameObject Hidden(string name)
    {
        GameObject go = Make(name);
        go.SetActive(false);
        return go;
    }

    static RandomMusic Music(string name)
    {
        RandomMusic music = Make<RandomMusic>(name);
        music.Music = new[] { new AudioClip { name = "A" }, new AudioClip { name = "B" }, new AudioClip { name = "C" } };
        return music;
    }

    static EnterExitMineCave Mine(float surface)
    {
        EnterExitMineCave cave = Make<EnterExitMineCave>("MineEntrance");
        cave.Player = Body("AdvancedPlayerMobile", "Player").gameObject;
        cave.fpscam = Make("FPSCamera", cave.Player.transform);
        cave.enterexittrigger = cave.gameObject;
        UniStormTimeEventExample_Mobile lights = Make<UniStormTimeEventExample_Mobile>("LightsOnOff");
        lights.LightList = new List<GameObject>();
        cave.unilightcheck = Wire(lights).gameObject;
        cave.sun = Make<Light>("Sun").gameObject;
        cave.unisound = Make<AudioSource>("UniStormSound").gameObject;
        cave.opensound = Make<AudioSource>("MineDoorSound").gameObject;
        cave.MineCaveSound = Music("MineMusic").gameObject;
        Wire(cave).Playeroutpos.transform.position = new Vector3(0f, surface, 0f);
        cave.OutMinePos.transform.position = new Vector3(310f, -42f, 75f);
        cave.InMinePos.transform.position = new Vector3(300f, 5f, 70f);
        cave.OldMine.SetActive(false);
        cave.Blackscreen.SetActive(false);
        cave.EnterExitMineButton.SetActive(false);
        Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        PlayerLoop.Tick(0.02f);
        return cave;
    }

    [Fact]
    public void AnimalsAndLightsFollowTheUniStormHourAndTheDangerZone()
    {
        UniStormMobileWeatherSystem_C weather = Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        weather.startTime = 12f;
        UniStormTimeEventExample_Mobile time = Make<UniStormTimeEventExample_Mobile>("LightsOnOff");
        time.tag = "LightsOnOff";
        time.LightList = new List<GameObject>();
        Wire(time);
        Light lamp = Make<Light>("Lamp");
        lamp.tag = "NightLights";
        Make<AddLightToList>("TorchStand");
        PlayerLoop.Tick(0.02f);
        Assert.True(time.DayAnimals.activeSelf && time.AnimalHolder.activeSelf);
        Assert.False(time.NightAnimals.activeSelf || time.NightAnimalHolder.activeSelf);

        PlayerLoop.Run(10.1f);
        Assert.False(lamp.enabled);
        Assert.False(time.SceneLights[0].activeSelf);
        Light torch = Make<Light>("Torch");
        torch.tag = "NightLights";
        PlayerLoop.Run(5f);
        Assert.False(torch.enabled);

        weather.startTime = 21f;
        PlayerLoop.Tick(0.02f);
        Assert.True(time.NightAnimals.activeSelf && time.NightAnimalHolder.activeSelf);
        Assert.False(time.DayAnimals.activeSelf);
        Assert.True(lamp.enabled && torch.enabled && time.SceneLights[0].activeSelf);

        DangerZoneTrigger zone = Make<DangerZoneTrigger>("DangerZone");
        zone.Uni = time.gameObject;
        Collider player = Body("AdvancedPlayerMobile", "Player");
        zone.SendMessage("OnTriggerEnter", player);
        PlayerLoop.Tick(0.02f);
        Assert.True(time.DangerZoneAnimals.activeSelf && time.AnimalsHolderDangerZone.activeSelf);
        Assert.False(time.NightAnimals.activeSelf || time.DayAnimals.activeSelf);
        zone.SendMessage("OnTriggerExit", player);
        PlayerLoop.Tick(0.02f);
        Assert.False(time.DangerZoneAnimals.activeSelf);
        Assert.True(time.NightAnimals.activeSelf);

        time.PlayerInMine = 1;
        weather.startTime = 12f;
        PlayerLoop.Tick(0.02f);
        Assert.True(lamp.enabled);
    }

    [Fact]
    public void AWeatherZoneSetsTheWeatherThatFollowsThePlayer()
    {
        UniStormMobileWeatherSystem_C weather = Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        weather.transform.position = new Vector3(0f, 50f, 0f);
        Collider player = Body("AdvancedPlayerMobile", "Player");
        weather.gameObject.AddComponent<FollowUniStorm>().player = player.transform;
        WeatherZoneExample_C_Mobile zone = Make<WeatherZoneExample_C_Mobile>("SnowZone");
        zone.zoneWeather = 8;
        PlayerLoop.Tick(0.02f);

        zone.SendMessage("OnTriggerEnter", Body("Truck", "Truck"));
        Assert.Equal(0, weather.weatherForecaster);
        player.transform.position = new Vector3(300f, 12f, -80f);
        zone.SendMessage("OnTriggerEnter", player);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(8, weather.weatherForecaster);
        Assert.Equal(25f, weather.temperature);
        Assert.Equal(new Vector3(300f, 50f, -80f), weather.transform.position);
    }

    [Fact]
    public void F2SwitchesTheSceneBetweenDayAndNight()
    {
        SimpleDayNight sky = Make<SimpleDayNight>("DayNight");
        sky.SceneLight = Make<Light>("Sun");
        sky.NightIntensity = 0.1f;
        sky.DaySkybox = new Material((Shader)null) { name = "Day" };
        sky.NightSkybox = new Material((Shader)null) { name = "Night" };

        Press(KeyCode.F2);
        PlayerLoop.Run(1f);
        Assert.Same(sky.NightSkybox, RenderSettings.skybox);
        Assert.Equal(0.1f, sky.SceneLight.intensity, 3);
        Assert.Equal(0.05f, RenderSettings.fogDensity, 3);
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
        jungle.jungle = truckJungle.jungle = truckJungle1.jungle = Hidden("Jungle");
        Oceantrigger ocean = Make<Oceantrigger>("Shore");
        TruckOceanTrigger truckOcean = Make<TruckOceanTrigger>("TruckShore");
        ocean.OutsideJungle = truckOcean.OutsideJungle = new[] { Make("Forest") };
        ocean.InsideJungle = truckOcean.InsideJungle = new[] { Hidden("Ocean") };
        CaveTrigger cave = Make<CaveTrigger>("CaveMouth");
        cave.Cave = Hidden("Cave");
        cave.CaveFog = Hidden("CaveFog");
        AnimalCullTrigger cull = Make<AnimalCullTrigger>("DeerArea");
        cull.Animalrender = Make<SkinnedMeshRenderer>("DeerMesh").gameObject;
        DisableMeshOnTrees tree = Make<DisableMeshOnTrees>("Palm");
        tree.Leaf1 = Make<MeshCollider>("Leaf1").gameObject;
        tree.Leaf2 = Make<MeshCollider>("Leaf2").gameObject;
        PlayerLoop.Tick(0.02f);

        InAndOut(jungle, player, truck, () => jungle.jungle.activeSelf);
        InAndOut(truckJungle, truck, player, () => jungle.jungle.activeSelf);
        InAndOut(truckJungle1, truck, player, () => jungle.jungle.activeSelf);
        Func<bool> atSea = () => ocean.InsideJungle[0].activeSelf && !ocean.OutsideJungle[0].activeSelf;
        InAndOut(ocean, player, truck, atSea);
        InAndOut(truckOcean, truck, player, atSea);
        InAndOut(cave, player, truck, () => cave.Cave.activeSelf && cave.CaveFog.activeSelf);
        Func<bool> deerShown = () => cull.Animalrender.GetComponent<SkinnedMeshRenderer>().enabled;
        InAndOut(cull, player, deer, deerShown);
        InAndOut(cull, truck, deer, deerShown);
        InAndOut(tree, player, truck, () => !tree.Leaf1.GetComponent<MeshCollider>().enabled && !tree.Leaf2.GetComponent<MeshCollider>().enabled && tree.Leaf1.tag == "MS");
        Assert.Equal("IOC", tree.Leaf2.tag);
    }

    [Fact]
    public void MusicAndAmbiencePlayWhileThePlayerIsInTheirArea()
    {
        Collider player = Body("AdvancedPlayerMobile", "Player"), truck = Body("Truck", "Truck");
        AudioSource danger = Music("DangerMusic").GetComponent<AudioSource>();
        danger.tag = "DangerMusic";
        DangerMusicTrigger dangerZone = Make<DangerMusicTrigger>("DangerZoneEdge");
        TriggerCaveMusic caveMouth = Make<TriggerCaveMusic>("CaveMouth");
        caveMouth.CaveMusic = Music("CaveMusic").gameObject;
        WaterSoundTrigger river = Make<WaterSoundTrigger>("River");
        river.Waterobj = Make<AudioSource>("RiverSound").gameObject;
        river.Waterobj.GetComponent<AudioSource>().Play();
        OceanSoundTrigger sea = Make<OceanSoundTrigger>("SeaSurface");
        AudioSource surf = Make<AudioSource>("Surf");
        sea.AboveWaterSurfacesound = surf.gameObject;
        EnterPickup door = Make<EnterPickup>("TruckDoor");
        door.enabled = false;
        sea.EnterTrigger = door.gameObject;
        PlayerLoop.Tick(0.02f);
        Assert.False(river.Waterobj.GetComponent<AudioSource>().isPlaying);

        InAndOut(dangerZone, player, truck, () => danger.isPlaying);
        InAndOut(caveMouth, player, truck, () => caveMouth.CaveMusic.GetComponent<AudioSource>().isPlaying);
        InAndOut(river, player, truck, () => river.Waterobj.GetComponent<AudioSource>().isPlaying);
        InAndOut(sea, player, truck, () => !surf.enabled);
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
        for (int i = 0; i < 30; i++)
        {
            Assert.True(source.isPlaying);
            Assert.Contains(source.clip, music.Music);
            heard.Add(source.clip);
            source.Stop();
            PlayerLoop.Tick(0.02f);
        }
        Assert.True(heard.Count > 1);

        music.StopMusic();
        PlayerLoop.Run(0.1f);
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void TheMineTakesThePlayerInAndOutBehindTheBlackScreen()
    {
        EnterExitMineCave cave = Mine(100f);
        Collider player = cave.Player.GetComponent<Collider>();
        AudioSource music = cave.MineCaveSound.GetComponent<AudioSource>();
        cave.SendMessage("OnTriggerEnter", player);
        Assert.True(cave.EnterExitMineButton.activeSelf);
        cave.SendMessage("OnTriggerExit", player);
        Assert.False(cave.EnterExitMineButton.activeSelf);

        cave.setentermine();
        Assert.True(cave.Blackscreen.activeSelf);
        Assert.Equal(new Vector3(310f, -42f, 75f), cave.Player.transform.position);
        Assert.True(cave.OldMine.activeSelf && music.isPlaying);
        Assert.False(cave.sun.GetComponent<Light>().enabled || cave.unisound.GetComponent<AudioSource>().enabled);
        Assert.False(cave.weathereffects.activeSelf || cave.weathersounds.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerInMine"));
        Assert.Equal(1, cave.unilightcheck.GetComponent<UniStormTimeEventExample_Mobile>().PlayerInMine);
        PlayerLoop.Run(3.1f);
        Assert.False(cave.Blackscreen.activeSelf);

        cave.setexitrmine();
        PlayerLoop.Run(2.9f);
        Assert.True(cave.Blackscreen.activeSelf && music.isPlaying);
        Assert.Equal(new Vector3(310f, -42f, 75f), cave.Player.transform.position);
        PlayerLoop.Run(0.2f);
        Assert.Equal(new Vector3(300f, 5f, 70f), cave.Player.transform.position);
        Assert.False(cave.Blackscreen.activeSelf || cave.OldMine.activeSelf || music.isPlaying);
        Assert.True(cave.sun.GetComponent<Light>().enabled && cave.weathereffects.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerInMine"));
    }

    [Fact]
    public void AnInMineFlagWithThePlayerAboveGroundIsClearedAtStart()
    {
        PlayerPrefs.SetInt("PlayerInMine", 1);
        EnterExitMineCave cave = Mine(-10f);
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerInMine"));
        Assert.False(cave.OldMine.activeSelf);
        Assert.True(cave.sun.GetComponent<Light>().enabled && cave.weathersounds.activeSelf);
    }

    [Fact]
    public void ASecondPlayerMessageShowsForItsFullTime()
    {
        Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        CraftingAndHealthMsgs canvas = Make<CraftingAndHealthMsgs>("GameCanvas");
        canvas.PlayerMessages = Make<Image>("CanvasMessages").gameObject;
        canvas.MsgText = Label("CanvasText");
        GameObject player = Make("Player");
        player.AddComponent<Animator>();
        player.AddComponent<PlayerHealth1>();
        foreach (Type harm in new[] { typeof(Dehidrated), typeof(Starving), typeof(Freezing), typeof(Drowning) })
            ((Behaviour)player.AddComponent(harm)).enabled = false;
        PlayerVitalsExample vitals = player.AddComponent<PlayerVitalsExample>();
        vitals.AdvancedPlayerMobile = player;
        vitals.GameCanvas = canvas.gameObject;
        vitals.EatAudio = Make<AudioSource>("EatAudio").gameObject;
        Wire(vitals);
        PlayerMsgManager messages = Make<PlayerMsgManager>("MiniMapCircle");
        messages.gameObject.AddComponent<AudioSource>();
        messages.playersounds = new[] { new AudioClip() };
        messages.PlayerMessages = Make<Image>("PlayerMessages").gameObject;
        messages.MsgText = Label("MsgText");
        Image panel = messages.PlayerMessages.GetComponent<Image>();
        PlayerLoop.Tick(0.02f);

        foreach ((Action show, float shown) in new (Action, float)[] { (messages.ateapple, 7f), (messages.spiderdead, 4f) })
        {
            show();
            PlayerLoop.Run(shown + 0.1f);
            Assert.False(panel.enabled);
            show();
            Assert.True(panel.enabled);
            PlayerLoop.Run(shown - 0.5f);
            Assert.True(panel.enabled);
            PlayerLoop.Run(0.6f);
            Assert.False(panel.enabled);
        }
        Assert.Equal("Spider Killed Exp+10", messages.MsgText.text);
    }

    [Fact]
    public void HudMessagesAndInfoTriggersShowThenClear()
    {
        Collider player = Body("AdvancedPlayerMobile", "Player"), truck = Body("Truck", "Truck");
        CraftingAndHealthMsgs msgs = Make<CraftingAndHealthMsgs>("GameCanvas");
        msgs.tag = "GameCanvas";
        msgs.PlayerMessages = Make<Image>("PlayerMessages").gameObject;
        msgs.MsgText = Label("MsgText");
        Text interact = Label("MsgTextInteract");
        AnyObjectInfoTrigger sign = Make<AnyObjectInfoTrigger>("CampSign");
        sign.ShowInfo = "Old camp";
        sign.Hidenfo = "";
        GetItemName bush = Make<GetItemName>("BerryBush");
        bush.ItemName = "Berry Bush";
        StoreBoxHelper box = Wire(Make<StoreBoxHelper>("StorageBox"));
        box.StorageMsg.SetActive(false);
        PlayerLoop.Tick(0.02f);

        msgs.ClothLoot();
        Assert.True(msgs.PlayerMessages.GetComponent<Image>().enabled);
        Assert.Equal("You Found 5 x Cloth", msgs.MsgText.text);
        PlayerLoop.Run(5.1f);
        Assert.False(msgs.PlayerMessages.GetComponent<Image>().enabled);
        Assert.Equal("", msgs.MsgText.text);

        InAndOut(sign, player, truck, () => msgs.MsgText.text == "Old camp");
        InAndOut(bush, player, truck, () => interact.text == "Berry Bush");
        InAndOut(box, player, truck, () => box.StorageMsg.activeSelf);
        bush.SendMessage("OnTriggerEnter", player);
        PlayerLoop.Run(5.1f);
        Assert.Equal("", interact.text);
    }

    [Fact]
    public void GatheringNoticesSlideInAndCloseTogether()
    {
        HookLootMsgs hook = Make<HookLootMsgs>("HookLootMsgs");
        foreach (System.Reflection.FieldInfo field in typeof(HookLootMsgs).GetFields())
            if (field.FieldType == typeof(GameObject))
            {
                GameObject panel = Hidden(field.Name);
                panel.AddComponent<Animation>();
                field.SetValue(hook, panel);
            }
        Text interact = Label("MsgTextInteract");
        interact.text = "Chop ?";
        PlayerLoop.Tick(0.02f);

        hook.Showlogsmsg();
        hook.Showtreasurechestmsg();
        Assert.True(hook.logsmsg.activeSelf);
        Assert.Equal("MessageSlideIn", hook.logsmsg.GetComponent<Animation>().playing);
        Assert.Equal("", interact.text);
        PlayerLoop.Run(3.1f);
        Assert.Equal("Messsageslideout", hook.planksmsg.GetComponent<Animation>().playing);
        PlayerLoop.Run(2f);
        Assert.False(hook.logsmsg.activeSelf);
        Assert.True(hook.treasurechestmsg.activeSelf);
        PlayerLoop.Run(2f);
        Assert.False(hook.treasurechestmsg.activeSelf);
    }

    [Fact]
    public void TheMinimapNamesTheZoneAndScalesItsMarkers()
    {
        uGUIMinimap map = Make<uGUIMinimap>("Minimap");
        map.tag = "Minimap";
        map.headerAreaText = Label("MinimapHeader");
        Camera camera = Make<Camera>("MinimapCamera");
        camera.tag = "MinimapCamera";
        camera.orthographicSize = 20f;
        ZoneChanger zone = Make<ZoneChanger>("BanditCampZone");
        zone.zoneName = "Bandit Camp";
        MinimapElement marker = Make<MinimapElement>("PlayerMarker");
        PlayerLoop.Tick(0.02f);

        zone.SendMessage("OnTriggerEnter", Body("Truck", "Truck"));
        Assert.Equal("", map.headerAreaText.text);
        zone.SendMessage("OnTriggerEnter", Body("AdvancedPlayerMobile", "Player"));
        Assert.Equal("Bandit Camp", map.headerAreaText.text);
        Assert.Equal(new Vector3(4f, 2f, 4f), marker.transform.localScale);
        camera.orthographicSize = 50f;
        PlayerLoop.Tick(0.02f);
        Assert.Equal(new Vector3(10f, 5f, 10f), marker.transform.localScale);
    }

    [Fact]
    public void CameraViewsButtonsAndPanelsFollowThePlayersHand()
    {
        SwitchCams cams = Wire(Make<SwitchCams>("CarCameraSwitch"));
        cams.View1.transform.position = Vector3.right;
        cams.View2.transform.position = Vector3.up;
        cams.View3.transform.position = Vector3.forward;
        ShowHideCamButtons buttons = Wire(Make<ShowHideCamButtons>("CamButtons"));
        DragPanels panel = Make<DragPanels>("CraftPanel");
        panel.transform.position = new Vector3(400f, 300f, 0f);
        PlayerLoop.Tick(0.02f);

        foreach (Vector3 view in new[] { Vector3.right, Vector3.up, Vector3.forward, Vector3.right })
        {
            Press(KeyCode.G);
            Assert.Equal(view, cams.Cam.transform.position);
        }

        buttons.showbuttons();
        Assert.True(buttons.screenbtns.activeSelf && buttons.closecb.activeSelf);
        Assert.False(buttons.opencb.activeSelf);
        buttons.hidebuttons();
        Assert.True(buttons.opencb.activeSelf);
        Assert.False(buttons.screenbtns.activeSelf || buttons.closecb.activeSelf || buttons.shoticon.activeSelf);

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
            typeof(CobraLogoBulletHit).GetField("bullethole" + (i + 1)).SetValue(logo, holes[i].gameObject);
        }
        logo.BulletSound = Make<AudioSource>("BulletSound").gameObject;
        PlayerLoop.Tick(0.02f);

        PlayerLoop.Run(0.35f);
        Assert.True(holes[0].enabled && logo.BulletSound.GetComponent<AudioSource>().isPlaying);
        Assert.False(holes[1].enabled);
        PlayerLoop.Run(2.7f);
        Assert.All(holes, hole => Assert.True(hole.enabled));
    }

    [Fact]
    public void SceneHelpersSortTheHierarchyWhenTheyStart()
    {
        GameObject holder = Make("AnimalHolder"), danger = Make("DangerZoneAnimals"), night = Make("NightAnimals"), bin = Make("DeadAnimals");
        holder.tag = "Holder";
        danger.tag = "DangerZoneAnimals";
        night.tag = "NightAnimals";
        bin.tag = "DeadAnimals";
        AnimalsSpawnedHolder deer = Make<AnimalsSpawnedHolder>("DeerSpawn");
        deer.Animal = Make("Deer", deer.transform);
        DangerZoneAnimalsHolder bear = Make<DangerZoneAnimalsHolder>("BearSpawn");
        bear.Animal = Make("Bear", bear.transform);
        NightAnimalSpawnHolder wolf = Make<NightAnimalSpawnHolder>("WolfSpawn");
        wolf.Animal = Make("Wolf", wolf.transform);
        GameObject rig = Make("Rig");
        rig.transform.position = new Vector3(5f, 0f, 0f);
        DetachFromParent rope = Make<DetachFromParent>("Rope", rig.transform);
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
        UIItemDisable house = Make<UIItemDisable>("House");
        house.gameObject.AddComponent<UI_Item>();
        Make<LockCursor>("CursorLock");
        GameObject music = Make<Keep>("MusicPlayer").gameObject;
        PlayerLoop.Tick(0.02f);

        Assert.Same(holder.transform, deer.Animal.transform.parent);
        Assert.Same(danger.transform, bear.Animal.transform.parent);
        Assert.Same(night.transform, wolf.Animal.transform.parent);
        Assert.Null(rope.transform.parent);
        Assert.Equal(new Vector3(6f, 0f, 0f), rope.transform.position);
        Assert.Null(kit.stufftodetach[0].transform.parent);
        Assert.Null(ui.RootUI.transform.parent);
        Assert.False(cam.model.activeSelf);
        Assert.Equal(new Vector3(7f, 3020f, 9f), leaf.transform.position);
        Assert.Null(house.GetComponent<UI_Item>());
        Assert.False(Cursor.visible);
        carcass.SendToBin();
        Assert.Same(bin.transform, carcass.transform.parent);
        Assert.False(carcass.gameObject.activeSelf);

        SceneManager.LoadScene("MainMenu");
        Assert.True(music != null);
        Assert.True(holder == null);
    }

    [Fact]
    public void TimedHelpersActAfterTheirDelays()
    {
        RocksStart rocks = Make<RocksStart>("Rocks");
        rocks.SceneObjectsToEnable = new[] { Hidden("Rock") };
        KinematicTimer log = Make<KinematicTimer>("FallenLog");
        Rigidbody logBody = log.gameObject.AddComponent<Rigidbody>();
        EnableCollider crate = Make<EnableCollider>("AirdropCrate");
        Rigidbody crateBody = crate.gameObject.AddComponent<Rigidbody>();
        BoxCollider crateBox = crate.gameObject.AddComponent<BoxCollider>();
        crateBox.enabled = false;
        csLightControl flash = Make<csLightControl>("MuzzleFlash");
        flash._lihgt = flash.gameObject.AddComponent<Light>();
        flash._lihgt.intensity = 2f;
        Light fire = Make<WFX_LightFlicker>("FireLight").GetComponent<Light>();
        int flickers = 0;
        for (bool was = fire.enabled; Time.time < 0.4f; was = fire.enabled)
        {
            PlayerLoop.Tick(0.02f);
            flickers += fire.enabled != was ? 1 : 0;
        }
        Assert.InRange(flickers, 4, 10);
        Assert.Equal(2f, flash._lihgt.intensity);

        PlayerLoop.Run(1.1f);
        Assert.InRange(flash._lihgt.intensity, 0.9f, 1.1f);
        PlayerLoop.Run(2.4f);
        Assert.Equal(0f, flash._lihgt.intensity);
        Assert.False(logBody.isKinematic);
        PlayerLoop.Run(0.2f);
        Assert.True(logBody.isKinematic);
        Assert.False(rocks.SceneObjectsToEnable[0].activeSelf);
        PlayerLoop.Run(3f);
        Assert.True(rocks.SceneObjectsToEnable[0].activeSelf);
        Assert.False(crateBody.isKinematic || crateBox.enabled);
        PlayerLoop.Run(3f);
        Assert.True(crateBody.isKinematic && crateBox.enabled);
        Assert.False(crate.enabled);
    }

    [Fact]
    public void MovingHelpersSpinSwingAndCopyTheirRotation()
    {
        Spin fan = Make<Spin>("Fan");
        fan.speed = 90f;
        MovePointToPoint lift = Make<MovePointToPoint>("Lift");
        lift.Platform = Make("Platform", lift.transform).transform;
        SetDefaultRotation stair = Make<SetDefaultRotation>("StairFix");
        stair.Stair = Make("Stair");
        stair.setrot = Make("Guide");
        stair.setrot.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
        float top = 0f, back = 5f;
        for (int i = 0; i < 50; i++)
        {
            PlayerLoop.Tick(0.02f);
            top = Mathf.Max(top, lift.Platform.localPosition.y);
            back = top > 4.9f ? Mathf.Min(back, lift.Platform.localPosition.y) : back;
        }
        Assert.Equal(90f, fan.transform.eulerAngles.y, 1);
        Assert.InRange(top, 4.9f, 5f);
        Assert.True(back < 0.1f);
        Assert.Equal(45f, stair.Stair.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void TheHeaterKnobTurnsOnceForEachPress()
    {
        RotateButton knob = Make<RotateButton>("HeaterKnob");
        PlayerLoop.Tick(0.02f);
        Assert.Equal(90f, knob.transform.eulerAngles.z, 3);

        knob.HeaterOn();
        PlayerLoop.Tick(0.02f);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, knob.transform.rotation), 2);
        knob.HeaterOff();
        PlayerLoop.Tick(0.02f);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(90f, knob.transform.eulerAngles.z, 3);
    }
}
