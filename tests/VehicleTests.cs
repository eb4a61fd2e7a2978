/*
 * Tests each vehicle's boarding, engine, fuel, refuelling and save-and-continue behaviour by
 * building small scenes in code. The tests fire triggers, buttons and keys, then check components,
 * tags, parents and PlayerPrefs. Each vehicle's builder sets its ownership key first, makes the
 * shared player with Player, assigns the fields the tests need and then calls Wire. Tests advance
 * frames through Run, which also fails the test on any logged exception; console output is
 * captured per test instance and restored on disposal. The continue tests save, call Continue and
 * build the same scene again, then check that the vehicle reads its saved state back.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;
using Xunit;
using static Scene;
using PlaneEntry = UnityStandardAssets.Vehicles.Aeroplane.EnterAirPlane;

/// <summary>
/// The vehicles: the truck (EnterPickup), the speed boat (EnterSpeedBoat), the raft (EnterRaft,
/// PushBoat) and the player's airplane (UnityStandardAssets.Vehicles.Aeroplane.EnterAirPlane), each
/// driven from its trigger, buttons and keys as the player reaches it.
/// </summary>
public class VehicleTests : GameTest, IDisposable
{
    /// <summary>
    /// Captured once when the type initialises, before any test redirects the console, so disposal
    /// can restore the real writer.
    /// </summary>
    static readonly TextWriter s_Out = Console.Out;
    /// <summary>
    /// There is one of these per test, because xUnit creates a new instance for each test; it
    /// collects everything written to the console during that test.
    /// </summary>
    readonly StringWriter m_Log = new StringWriter();

    public VehicleTests()
    {
        Console.SetOut(m_Log);
    }

    void IDisposable.Dispose()
    {
        Console.SetOut(s_Out);
        // The unqualified call reaches the inherited Dispose, not this explicit interface method,
        // so it does not recurse.
        Dispose();
    }

    // Frames; a script that threw (the engine logs it and goes on) fails the test.
    void Run(float seconds)
    {
        PlayerLoop.Run(seconds);
        // The log is never cleared, so one exception fails this Run and every later Run in the
        // same test; the whole log becomes the failure message.
        Assert.True(!m_Log.ToString().Contains("Exception"), m_Log.ToString());
    }

    void Press(KeyCode key)
    {
        // The key is held for 0.04 s and released for 0.04 s, both through Run, so a key press
        // also fails the test if a script throws.
        Input.SetKey(key, true);
        Run(0.04f);
        Input.SetKey(key, false);
        Run(0.04f);
    }

    // A saved game, then the menu's Continue: the scene is built again from the saved keys.
    static void Continue()
    {
        // The saved PlayerPrefs keys must still be present afterwards, because each continue test
        // rebuilds its vehicle and expects the saved position and fuel back.
        PlayerLoop.Reset();
        Clear();
        PlayerPrefs.SetInt("isgameloadedfrommenu", 1);
    }

    // The player (AdvancedPlayerMobile) with its controls, the touch controls and its view (child
    // 0), and the game canvas.
    static GameObject Player()
    {
        GameObject canvas = Make("GameCanvas");
        // The speed boat test finds the canvas by this tag to check its in-vehicle flag.
        canvas.tag = "GameCanvas";
        canvas.AddComponent<CraftingAndHealthMsgs>();
        // Controls checks four of these components. The tests check CharacterController
        // separately, because on exit it comes back at a different time from the input.
        GameObject player = With(Make("AdvancedPlayerMobile"), typeof(CharacterController), typeof(vp_FPController),
            typeof(AudioListener), typeof(UFPSControlFreak2Input), typeof(vp_SimpleHUD), typeof(vp_PlayerFootFXHandler));
        player.tag = "Player";
        Wire(player.AddComponent<DisableEnableTouchController>());
        // The view becomes child 0, which the raft test expects to be switched off while the
        // player is aboard.
        Make("FPSView", player.transform);
        return player;
    }

    static bool Controls(GameObject player)
    {
        // Returns true only when all four are enabled, so any one component still off after an
        // exit makes it false.
        return player.GetComponent<vp_FPController>().enabled && player.GetComponent<vp_SimpleHUD>().enabled
            && player.GetComponent<UFPSControlFreak2Input>().enabled && player.GetComponent<AudioListener>().enabled;
    }

    // A HUD bar of that name and the text that shows its value.
    static Text Bar(string name)
    {
        UltimateStatusBar bar = Make<UltimateStatusBar>(name + "Bar");
        bar.statusName = name;
        // The chained assignment links the text to the bar and also returns it, so tests read the
        // shown value straight from the returned Text.
        return bar.statusText = Label(name + "Text");
    }

    static GameObject Shown(string name, bool active)
    {
        GameObject go = Make(name);
        go.SetActive(active);
        return go;
    }

    static GameObject With(GameObject go, params Type[] components)
    {
        // Components are added in the order given.
        foreach (Type component in components)
            go.AddComponent(component);
        return go;
    }

    static void Add<T>(params GameObject[] objects) where T : Component
    {
        foreach (GameObject go in objects)
            go.AddComponent<T>();
    }

    // A petrol can in the world (tagged "Petrol", FiilTank bins it) and the inventory, whose
    // contents show on a text; the empty bottle is the prefab a fill gives back.
    static GameObject Can(out UI_Inventory inventory, out GameObject bottle)
    {
        // Binned expects a used can to end up under an object with this name, so that object has
        // to exist before any fill.
        Make("DeadAnimals").tag = "DeadAnimals";
        inventory = Make<UI_Inventory>("UltimateInventoryPro");
        inventory.contentsText = Label("InventoryText");
        bottle = Item("EmptyWaterBottle", 7);
        GameObject can = Make("PetrolCan");
        can.tag = "Petrol";
        can.AddComponent<BoxCollider>();
        can.AddComponent<vp_DamageHandler>();
        // PassToAnimalBin points back at the can itself. Binned checks that the can ends up
        // deactivated, under DeadAnimals, with its damage handler off.
        can.AddComponent<FiilTank>().PassToAnimalBin = can;
        return can;
    }

    static void Binned(GameObject can)
    {
        Assert.False(can.activeSelf);
        Assert.Equal("DeadAnimals", can.transform.parent.name);
        Assert.False(can.GetComponent<vp_DamageHandler>().enabled);
    }

    // ---- The truck ----

    static EnterPickup Truck(int owns, float fuel)
    {
        // The key is set before the truck is built, so the first walk-in already sees it.
        PlayerPrefs.SetInt("OwnsTruck", owns);
        GameObject player = Player();
        GameObject pickup = With(Make("Pickup"), typeof(Rigidbody), typeof(car), typeof(GearBox), typeof(collisionSound),
            typeof(AudioSource), typeof(Animation), typeof(BoxCollider));
        EnterPickup truck = Make<EnterPickup>("EnterTrigger", pickup.transform);
        truck.Pickup = pickup;
        truck.Player = player;
        truck.Fuel = fuel;
        truck.Enterbtn = Shown("Enterbtn", false);
        truck.NoKeysTxt = Shown("NoKeysTxt", false);
        // The ignition buttons call StartEngine and StopEngine, so Click by name drives those
        // methods. The stop button starts hidden, as it should with the engine off.
        truck.IgnitionStartBtn = Button("IgnitionStartBtn", null, truck.StartEngine).gameObject;
        truck.IgnitionStopBtn = Button("IgnitionStopBtn", null, truck.StopEngine).gameObject;
        truck.IgnitionStopBtn.SetActive(false);
        truck.CarTouchController = Shown("CarTouchController", false);
        truck.incarplayer = Shown("incarplayer", false);
        truck.FuelFillMsg = Shown("FuelFillMsg", false);
        truck.handbrakeicon = Shown("handbrakeicon", false);
        Wire(truck);
        // These objects come from fields the builder never assigns itself. They are read after
        // Wire and only then get the components the truck looks for.
        Add<AudioSource>(truck.doorhinge, truck.doorhingeshut, truck.StarterMotorAudio, truck.FuelingAudio);
        Add<Image>(truck.SimpleStatusBar, truck.fuelBar);
        Add<Text>(truck.fuelTxt);
        return truck;
    }

    [Fact]
    public void TheTruckTakesThePlayerInAndGivesTheControlsBackOnExit()
    {
        EnterPickup truck = Truck(1, 40f);
        GameObject player = truck.Player;
        Text fuel = Bar("Fuel");
        // A tenth of a second of frames runs before the player walks in, so the trigger and the
        // bar have had their first updates.
        Run(0.1f);

        Walk("EnterTrigger", true);
        Assert.True(truck.Enterbtn.activeSelf);
        // The bar shows the truck's fuel as soon as the player is inside the trigger, before
        // entering.
        Assert.Equal("40", fuel.text);
        truck.enter();
        // Boarding takes effect over frames, so the checks wait 1.1 s rather than reading state
        // straight after enter.
        Run(1.1f);
        Assert.False(Controls(player));
        Assert.False(player.GetComponent<CharacterController>().enabled);
        Assert.Equal("Truck", player.tag);
        Assert.Same(truck.Pickup.transform, player.transform.parent);
        Assert.True(truck.CarTouchController.activeSelf);
        Assert.True(truck.incarplayer.activeSelf);
        Assert.True(truck.CarCamAndControllerOn[0].activeSelf);
        Assert.False(truck.Pickup.GetComponent<car>().playerout);
        // SavePlayerInCar is 1 while aboard and goes back to 0 after exit.
        Assert.Equal(1, PlayerPrefs.GetInt("SavePlayerInCar"));

        truck.exit();
        Run(0.5f);
        Assert.Equal("Player", player.tag);
        Assert.Null(player.transform.parent);
        Assert.True(player.GetComponent<CharacterController>().enabled);
        // Half a second after exit, the tag, parent and character controller are restored but the
        // touch input is not. Another 0.6 s brings all four controls back, so the controls return
        // in two stages.
        Assert.False(player.GetComponent<UFPSControlFreak2Input>().enabled);
        Assert.False(truck.CarTouchController.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("SavePlayerInCar"));
        Run(0.6f);
        Assert.True(Controls(player));
        Assert.True(truck.Pickup.GetComponent<car>().playerout);
    }

    [Fact]
    public void WithoutTheKeysTheTruckShowsNoEnterButton()
    {
        EnterPickup truck = Truck(0, 40f);
        Run(0.1f);

        Walk("EnterTrigger", true);
        Assert.False(truck.Enterbtn.activeSelf);
        // With OwnsTruck at 0, the trigger shows the no-keys text instead of the button, and
        // leaving the trigger hides it again.
        Assert.True(truck.NoKeysTxt.activeSelf);
        Walk("EnterTrigger", false);
        Assert.False(truck.NoKeysTxt.activeSelf);
    }

    [Fact]
    public void TheTruckEngineStartsAndStopsAndBurnsFuelWithSpeed()
    {
        EnterPickup truck = Truck(1, 50f);
        Text fuel = Bar("Fuel");
        Run(0.1f);
        truck.enter();
        Run(1.1f);

        Click("IgnitionStartBtn");
        Assert.True(truck.Pickup.GetComponent<car>().controlled);
        Assert.True(truck.Pickup.GetComponent<GearBox>().enabled);
        Assert.True(truck.Pickup.GetComponent<AudioSource>().isPlaying);
        Assert.True(truck.IgnitionStopBtn.activeSelf);
        Assert.False(truck.IgnitionStartBtn.activeSelf);
        // 36 km/h burns 0.01 idling and 0.04 for the speed: 0.05 a second.
        truck.Pickup.GetComponent<Rigidbody>().velocity = new Vector3(10f, 0f, 0f);
        Run(20f);
        // 50 minus 20 s at 0.05 a second gives 49, and the bar text shows the same whole number.
        Assert.Equal(49f, truck.Fuel, 1);
        Assert.Equal("49", fuel.text);

        Press(KeyCode.X);
        Assert.False(truck.IgnitionOn);
        Assert.False(truck.Pickup.GetComponent<car>().controlled);
        Assert.True(truck.Pickup.GetComponent<car>().braked);
        Assert.True(truck.handbrakeicon.activeSelf);
        Assert.True(truck.IgnitionStartBtn.activeSelf);
        Press(KeyCode.I);
        Assert.True(truck.IgnitionOn);
    }

    [Fact]
    public void TheTruckKeyStartsTheEngineOnlyFromTheDriversSeat()
    {
        EnterPickup truck = Truck(1, 50f);
        Run(0.1f);

        Press(KeyCode.I);
        Assert.False(truck.IgnitionOn);
        truck.enter();
        Run(1.1f);
        Press(KeyCode.I);
        Assert.True(truck.IgnitionOn);
    }

    [Fact]
    public void AnEmptyTruckWillNotStartAndRunningDryStopsIt()
    {
        EnterPickup truck = Truck(1, 0.5f);
        Run(0.1f);
        truck.enter();
        Run(1.1f);

        Click("IgnitionStartBtn");
        // 0.5 fuel is too little: the starter motor sounds but the engine does not start. Later,
        // 1.0 is enough.
        Assert.False(truck.IgnitionOn);
        Assert.True(truck.StarterMotorAudio.GetComponent<AudioSource>().isPlaying);
        Assert.False(truck.Pickup.GetComponent<car>().controlled);

        truck.Fuel = 1f;
        Click("IgnitionStartBtn");
        Assert.True(truck.IgnitionOn);
        // Over 80 km/h: 0.09 a second, dry in about 11 s.
        truck.Pickup.GetComponent<Rigidbody>().velocity = new Vector3(25f, 0f, 0f);
        Run(12f);
        // Fuel is asserted at exactly 0, not below, so it stops at zero. Running dry also stops
        // the engine, removes control and shows the refill message.
        Assert.Equal(0f, truck.Fuel);
        Assert.False(truck.IgnitionOn);
        Assert.False(truck.Pickup.GetComponent<car>().controlled);
        Assert.True(truck.FuelFillMsg.activeSelf);
    }

    [Fact]
    public void APetrolCanAtTheTruckAddsFiftyAndTradesTheCanForABottle()
    {
        EnterPickup truck = Truck(1, 0f);
        Text fuel = Bar("Fuel");
        GameObject can = Can(out UI_Inventory inventory, out GameObject bottle);
        // The inventory holds a petrol can item, and after the fill only the empty bottle is
        // listed. The can is taken out and the bottle put in.
        inventory.PickupItem(UnityEngine.Object.Instantiate(Item("PetrolCan", 16)));
        FuelFillHelper helper = Wire(Make<FuelFillHelper>("FuelFillHelper"));
        Add<Image>(helper.SimpleStatusBar, helper.fuelBar);
        Add<Text>(helper.fuelTxt);
        FuelTruckTrigger trigger = Make<FuelTruckTrigger>("FuelTruckTrigger");
        trigger.EmptyWaterBottle = bottle;
        trigger.EnterTrigger = truck.gameObject;
        // The fill trigger reaches the truck and the inventory through their GameObjects, not
        // through the components.
        trigger.UltimateInventoryPro = inventory.gameObject;
        Run(0.1f);

        Walk("FuelFillHelper", true);
        // Walking into the helper shows the fill message and the fuel bar; leaving hides both.
        Assert.True(helper.FillTankMsg.activeSelf);
        Assert.True(helper.fuelBar.GetComponent<Image>().enabled);
        Assert.Equal("0", fuel.text);

        // The can is handed to the trigger directly, as if it had fallen in.
        trigger.SendMessage("OnTriggerEnter", can.GetComponent<Collider>());
        Run(0.1f);
        // From empty, 0 plus 50 gives 50. The bar shows it and it is saved under the Fuel key
        // straight away.
        Assert.Equal("50", fuel.text);
        Assert.Equal(50f, PlayerPrefs.GetFloat("Fuel"));
        Assert.True(truck.FuelingAudio.GetComponent<AudioSource>().isPlaying);
        Assert.Equal("EmptyWaterBottle x1", inventory.contentsText.text);
        Binned(can);

        Walk("FuelFillHelper", false);
        Assert.False(helper.FillTankMsg.activeSelf);
        Assert.False(helper.fuelBar.GetComponent<Image>().enabled);
    }

    [Fact]
    public void TheCarLightsButtonsSwitchTheLights()
    {
        CarLightsOnOff lights = Wire(Make<CarLightsOnOff>("CarLightsOnOff"));
        // The lights start off so that lightson has something to switch. Each button shows its own
        // state marker and hides the other.
        lights.CarLights.SetActive(false);
        Run(0.1f);

        lights.lightson();
        Assert.True(lights.CarLights.activeSelf);
        Assert.True(lights.CarLightsOn.activeSelf);
        Assert.False(lights.CarLightsOff.activeSelf);
        lights.lightsoff();
        Assert.False(lights.CarLights.activeSelf);
        Assert.False(lights.CarLightsOn.activeSelf);
        Assert.True(lights.CarLightsOff.activeSelf);
    }

    [Fact]
    public void TheTruckInTheLakeFloatsAndTheOceanMarksItUnder()
    {
        EnterPickup truck = Truck(1, 40f);
        // The truck, the view and the lake's surface at one height.
        CheckIfUnderWater lake = Wire(Make<CheckIfUnderWater>("WaterTrigger"));
        lake.pickup = truck.Pickup;
        lake.EnterTrigger = truck.gameObject;
        lake.FPSCamera = truck.Player;
        // The lake's own objects get the renderer, audio, images and text its scripts look up on
        // them.
        Add<MeshRenderer>(lake.AboveWaterSurface);
        Add<AudioSource>(lake.AboveWaterSurface);
        Add<Image>(lake.AirBar, lake.SimpleStatusBar);
        Add<Text>(lake.AirTxt);
        TruckOutWaterCheck lakeCheck = Make<TruckOutWaterCheck>("TruckOutWaterCheck");
        lakeCheck.WaterTrigger = lake.gameObject;
        CheckIfUnderWaterOcean ocean = Wire(Make<CheckIfUnderWaterOcean>("WaterTriggerOcean"));
        TruckOutOceanCheck oceanCheck = Make<TruckOutOceanCheck>("TruckOutOceanCheck");
        oceanCheck.WaterTriggerOcean = ocean.gameObject;
        Run(0.1f);
        truck.enter();
        Run(1.1f);
        Collider driving = truck.Player.GetComponent<Collider>();
        Rigidbody body = truck.Pickup.GetComponent<Rigidbody>();

        // Entering the lake trigger alone leaves gravity on; only the check trigger makes the
        // truck float.
        lake.SendMessage("OnTriggerEnter", driving);
        Run(0.1f);
        Assert.True(body.useGravity);
        lakeCheck.SendMessage("OnTriggerEnter", driving);
        Run(0.1f);
        Assert.False(body.useGravity);
        // Floating turns gravity off and raises the mass from 1500 to 2500; leaving the check puts
        // both back.
        Assert.Equal(2500f, body.mass);
        lakeCheck.SendMessage("OnTriggerExit", driving);
        Run(0.1f);
        Assert.True(body.useGravity);
        Assert.Equal(1500f, body.mass);

        // Sunk, then driven up the shore out of the lake, also with the check set for a swimmer
        // (as the start's lake is).
        Make("UniStormSystemEditor");
        // The vitals component goes on the lake's player, disabled, just as in the speed boat
        // builder.
        lake.AdvancedPlayerMobile.AddComponent<PlayerVitalsExample>().enabled = false;
        foreach (bool swimmer in new[] { false, true })
        {
            // The same sink-and-surface sequence runs with the swimmer flag off and then on, and
            // the result must be the same both times.
            lake.playerinwater = swimmer;
            // Two metres down, the air bar shows. Exiting the lake and rising to 1 m hides it and
            // restores gravity and the 1500 mass.
            truck.Pickup.transform.position = new Vector3(0f, -2f, 0f);
            Run(0.1f);
            Assert.True(lake.AirBar.GetComponent<Image>().enabled);
            lake.SendMessage("OnTriggerExit", driving);
            truck.Pickup.transform.position = new Vector3(0f, 1f, 0f);
            Run(0.1f);
            Assert.False(lake.AirBar.GetComponent<Image>().enabled);
            Assert.True(body.useGravity);
            Assert.Equal(1500f, body.mass);
            // Re-entering at the end of each pass puts the truck back in the lake for the next
            // pass.
            lake.SendMessage("OnTriggerEnter", driving);
        }

        oceanCheck.SendMessage("OnTriggerEnter", driving);
        // The ocean check only sets the flag, with no frame run, so the flag is read right after
        // each trigger call.
        Assert.True(ocean.truckundnwater);
        oceanCheck.SendMessage("OnTriggerExit", driving);
        Assert.False(ocean.truckundnwater);
    }

    [Fact]
    public void TheRoadKillTriggerHurtsAnAnimalBy15()
    {
        CarKill kill = Make<CarKill>("RoadKillTrigger");
        Emerald_Animal_AI deer = Make<Emerald_Animal_AI>("Deer");
        deer.gameObject.tag = "Enemy";
        deer.gameObject.AddComponent<BoxCollider>();
        Emerald_Animal_AI rock = Make<Emerald_Animal_AI>("Rock");
        rock.gameObject.AddComponent<BoxCollider>();
        Run(0.1f);

        kill.SendMessage("OnTriggerEnter", deer.GetComponent<Collider>());
        kill.SendMessage("OnTriggerEnter", rock.GetComponent<Collider>());
        // Only the collider tagged Enemy is hurt: 100 minus 15 leaves 85, while the untagged one
        // keeps 100.
        Assert.Equal(85, deer.CurrentHealth);
        Assert.Equal(100, rock.CurrentHealth);
    }

    [Fact]
    public void TheTruckPositionFuelAndDriverComeBackWhenTheGameIsContinued()
    {
        EnterPickup truck = Truck(1, 30f);
        SaveLoadTruck save = truck.Pickup.AddComponent<SaveLoadTruck>();
        save.Truck = truck.Pickup;
        Run(0.1f);
        Assert.Equal(30f, truck.Fuel);
        truck.enter();
        truck.Pickup.transform.position = new Vector3(40f, 2f, -15f);
        truck.Pickup.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        truck.Fuel = 62f;
        // The transform and the fuel are saved through separate calls, with the player inside.
        save.SavePlayer();
        truck.SaveFuelInTruck();

        Continue();
        // The rebuilt truck starts with no fuel, so the 62 checked after the wait must come from
        // the save.
        truck = Truck(1, 0f);
        truck.Pickup.AddComponent<SaveLoadTruck>().Truck = truck.Pickup;
        Text fuel = Bar("Fuel");
        // The load gets 1.1 s, the same time boarding needs, and then the player is seated again
        // with the controls off.
        Run(1.1f);
        Assert.Equal(new Vector3(40f, 2f, -15f), truck.Pickup.transform.position);
        Assert.Equal(90f, truck.Pickup.transform.eulerAngles.y, 3);
        Assert.Equal(62f, truck.Fuel, 1);
        Assert.Equal("62", fuel.text);
        Assert.True(truck.incar);
        Assert.False(Controls(truck.Player));
        Assert.True(truck.incarplayer.activeSelf);
    }

    // ---- The speed boat ----

    static EnterSpeedBoat SpeedBoat(int owns, float fuel)
    {
        // The key is set before the hull is built, so the first walk-in already sees it.
        PlayerPrefs.SetInt("OwnsBoat", owns);
        GameObject player = Player();
        player.AddComponent<CheckStamina>();
        // CheckStamina reports to the vitals; they stay off here (their Awake looks for the weather).
        player.AddComponent<PlayerVitalsExample>().enabled = false;
        Make("UniStormSystemEditor");
        GameObject hull = With(Make("SpeedBoat"), typeof(Rigidbody), typeof(BoatController), typeof(AudioSource));
        EnterSpeedBoat boat = Make<EnterSpeedBoat>("BoatEnterTrigger", hull.transform);
        boat.Boat = hull;
        boat.AdvancedPlayerMobile = player;
        boat.BoatFuel = fuel;
        boat.EnterBoatBtn = Shown("EnterBoatBtn", false);
        boat.dontownboat = Shown("dontownboat", false);
        boat.FuelFillMsg = Shown("BoatFuelFillMsg", false);
        boat.IgnitionStartBtn = Button("BoatStartBtn", null, boat.StartEngine).gameObject;
        boat.IgnitionStopBtn = Button("BoatStopBtn", null, boat.StopEngine).gameObject;
        boat.BoatTorchbtn1 = Button("BoatTorchOff", null, boat.torchoff).gameObject;
        boat.BoatTorchbtn2 = Button("BoatTorchOn", null, boat.torchon).gameObject;
        boat.inboatplayer = Shown("inboatplayer", false);
        boat.inboatplayer1 = Shown("inboatplayer1", false);
        // stufftoenable is one hidden controls object that boarding shows. stufftodisable is not
        // set here, yet its first entry is expected hidden while aboard.
        boat.stufftoenable = new[] { Shown("BoatControls", false) };
        Wire(boat);
        // The seat is parented to the hull at (0, 1, -2). The boarding test expects this as the
        // player's world position, which holds while the hull sits unrotated at the origin.
        boat.PlayerPlacement.transform.SetParent(hull.transform, false);
        boat.PlayerPlacement.transform.localPosition = new Vector3(0f, 1f, -2f);
        Add<Image>(boat.BoatFuelBar, boat.fuelBar);
        Add<Text>(boat.fuelTxt);
        Add<AudioSource>(boat.FuelingAudio);
        return boat;
    }

    [Fact]
    public void OnlyAnOwnedSpeedBoatOffersTheEnterButton()
    {
        EnterSpeedBoat boat = SpeedBoat(0, 40f);
        Run(0.1f);

        Walk("BoatEnterTrigger", true);
        Assert.False(boat.EnterBoatBtn.activeSelf);
        Assert.True(boat.dontownboat.activeSelf);
        Walk("BoatEnterTrigger", false);
        Assert.False(boat.dontownboat.activeSelf);

        // Bought during play: the next entry reads it.
        PlayerPrefs.SetInt("OwnsBoat", 1);
        Walk("BoatEnterTrigger", true);
        Assert.True(boat.EnterBoatBtn.activeSelf);
    }

    [Fact]
    public void TheSpeedBoatTakesThePlayerAboardAndBackAndItsTorchButtonsSwap()
    {
        EnterSpeedBoat boat = SpeedBoat(1, 40f);
        GameObject player = boat.AdvancedPlayerMobile;
        Text fuel = Bar("BoatFuel");
        Run(0.1f);

        // Unlike the truck, boarding the boat takes effect within 0.1 s.
        boat.EnterBoat();
        Run(0.1f);
        Assert.Same(boat.Boat.transform, player.transform.parent);
        Assert.Equal(new Vector3(0f, 1f, -2f), player.transform.position);
        Assert.False(Controls(player));
        // Stamina checks stop while the player is aboard and resume on exit.
        Assert.False(player.GetComponent<CheckStamina>().enabled);
        Assert.True(boat.inboatplayer.activeSelf);
        Assert.True(boat.stufftoenable[0].activeSelf);
        Assert.False(boat.stufftodisable[0].activeSelf);
        Assert.True(boat.fuelBar.GetComponent<Image>().enabled);
        Assert.Equal("40", fuel.text);
        Assert.True(GameObject.FindWithTag("GameCanvas").GetComponent<CraftingAndHealthMsgs>().invehicle);
        Assert.Equal(1, PlayerPrefs.GetInt("SavePlayerInBoat"));

        // The torch buttons swap the aboard model and swap which of the two buttons is shown.
        Click("BoatTorchOn");
        Assert.True(boat.inboatplayer1.activeSelf);
        Assert.False(boat.inboatplayer.activeSelf);
        Assert.True(boat.BoatTorchbtn1.activeSelf);
        Assert.False(boat.BoatTorchbtn2.activeSelf);
        Click("BoatTorchOff");
        Assert.False(boat.inboatplayer1.activeSelf);
        Assert.True(boat.inboatplayer.activeSelf);
        Assert.True(boat.BoatTorchbtn2.activeSelf);

        boat.ExitBoat();
        Run(0.1f);
        Assert.Null(player.transform.parent);
        Assert.True(Controls(player));
        Assert.True(player.GetComponent<CheckStamina>().enabled);
        Assert.False(boat.inboatplayer.activeSelf);
        Assert.False(boat.stufftoenable[0].activeSelf);
        Assert.True(boat.stufftodisable[0].activeSelf);
        Assert.False(boat.fuelBar.GetComponent<Image>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("SavePlayerInBoat"));
    }

    [Fact]
    public void TheSpeedBoatEngineRunsOnJAndMAboardAndBurnsFuelWithSpeed()
    {
        EnterSpeedBoat boat = SpeedBoat(1, 50f);
        Text fuel = Bar("BoatFuel");
        Run(0.1f);

        Press(KeyCode.J);
        // J before boarding does nothing; once aboard, J starts the engine and M stops it.
        Assert.False(boat.IgnitionOn);
        boat.EnterBoat();
        Press(KeyCode.J);
        Assert.True(boat.IgnitionOn);
        Assert.True(boat.Boat.GetComponent<BoatController>().canControl);
        Assert.True(boat.Boat.GetComponent<AudioSource>().enabled);
        Assert.True(boat.IgnitionStopBtn.activeSelf);
        // Over 80 km/h: 0.01 idling and 0.08 for the speed, 0.09 a second.
        boat.Boat.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 25f);
        Run(20f);
        // 50 minus 1.8 burned over 20 s gives 48.2, and the bar shows the whole number 48.
        Assert.Equal(48.2f, boat.BoatFuel, 1);
        Assert.Equal("48", fuel.text);

        Press(KeyCode.M);
        Assert.False(boat.IgnitionOn);
        Assert.False(boat.Boat.GetComponent<BoatController>().canControl);
        Assert.False(boat.Boat.GetComponent<AudioSource>().enabled);
        // The on-screen buttons do the same as the keys.
        Click("BoatStartBtn");
        Assert.True(boat.IgnitionOn);
        Click("BoatStopBtn");
        Assert.False(boat.IgnitionOn);
    }

    [Fact]
    public void AnEmptySpeedBoatWillNotStartAndRunningDryStopsIt()
    {
        EnterSpeedBoat boat = SpeedBoat(1, 0.5f);
        Run(0.1f);
        boat.EnterBoat();

        Click("BoatStartBtn");
        Assert.False(boat.IgnitionOn);
        // As with the truck, 0.5 is too little to start and 1.0 is enough. At 25 m/s, over 80
        // km/h, 1 fuel lasts about 11.1 s, so 12 s empties it to exactly 0.
        Assert.False(boat.Boat.GetComponent<BoatController>().canControl);

        boat.BoatFuel = 1f;
        Click("BoatStartBtn");
        boat.Boat.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 25f);
        Run(12f);
        Assert.Equal(0f, boat.BoatFuel);
        Assert.False(boat.IgnitionOn);
        Assert.False(boat.Boat.GetComponent<BoatController>().canControl);
        Assert.True(boat.FuelFillMsg.activeSelf);
    }

    [Fact]
    public void APetrolCanAtTheSpeedBoatAddsFifty()
    {
        EnterSpeedBoat boat = SpeedBoat(1, 20f);
        Text fuel = Bar("BoatFuel");
        GameObject can = Can(out UI_Inventory inventory, out GameObject bottle);
        FuelFillBoat trigger = Make<FuelFillBoat>("FuelFillBoat");
        trigger.EmptyWaterBottle = bottle;
        trigger.BoatEnterTrigger = boat.gameObject;
        trigger.UltimateInventoryPro = inventory.gameObject;
        Run(0.1f);

        trigger.SendMessage("OnTriggerEnter", can.GetComponent<Collider>());
        Run(0.1f);
        // 20 plus 50 gives 70. It is shown, saved under BoatFuel and put on the bar, even though
        // the player never boarded.
        Assert.Equal(70f, boat.BoatFuel, 1);
        Assert.Equal("70", fuel.text);
        Assert.Equal(70f, PlayerPrefs.GetFloat("BoatFuel"));
        Assert.True(boat.fuelBar.GetComponent<Image>().enabled);
        Assert.Equal("EmptyWaterBottle x1", inventory.contentsText.text);
        Binned(can);
    }

    [Fact]
    public void TheSpeedBoatPositionFuelAndCrewComeBackWhenTheGameIsContinued()
    {
        EnterSpeedBoat boat = SpeedBoat(1, 30f);
        SaveLoadBoat save = boat.Boat.AddComponent<SaveLoadBoat>();
        save.Boat = boat.Boat;
        Run(0.1f);
        boat.EnterBoat();
        boat.Boat.transform.position = new Vector3(-80f, 0f, 12f);
        boat.BoatFuel = 45f;
        save.SavePlayer();
        boat.SaveFuelIn();

        Continue();
        boat = SpeedBoat(1, 0f);
        boat.Boat.AddComponent<SaveLoadBoat>().Boat = boat.Boat;
        Text fuel = Bar("BoatFuel");
        // Only 0.1 s is needed here, and the player is back aboard, parented to the hull with the
        // controls off.
        Run(0.1f);
        Assert.Equal(new Vector3(-80f, 0f, 12f), boat.Boat.transform.position);
        Assert.Equal(45f, boat.BoatFuel, 1);
        Assert.Equal("45", fuel.text);
        Assert.True(boat.inboat);
        Assert.Same(boat.Boat.transform, boat.AdvancedPlayerMobile.transform.parent);
        Assert.False(Controls(boat.AdvancedPlayerMobile));
    }

    // ---- The raft ----

    static EnterRaft Raft()
    {
        GameObject player = Player();
        GameObject hull = With(Make("Raft"), typeof(BoatController), typeof(AudioSource), typeof(Rigidbody), typeof(BoxCollider));
        EnterRaft raft = Make<EnterRaft>("RaftEnterTrigger", hull.transform);
        raft.Boat = hull;
        // The enter button is wired to the raft's EnterBoat and starts hidden; the trigger shows
        // it.
        raft.EnterBoatBtn = Button("EnterRaftBtn", null, raft.EnterBoat).gameObject;
        raft.EnterBoatBtn.SetActive(false);
        // Boatcontrol starts as a hidden child of the hull. While aboard it is shown and moved to
        // the scene root, and exit puts it back under the hull.
        raft.Boatcontrol = Make("Boatcontrol", hull.transform);
        raft.Boatcontrol.SetActive(false);
        raft.Boatcam = Shown("Boatcam", false);
        Wire(raft);
        // This is the seat's world position, and the player is moved to it on entry.
        raft.PlayerPlacement.transform.position = new Vector3(0f, 0.5f, 0f);
        return raft;
    }

    [Fact]
    public void TheRaftHandsControlToTheBoatAndHidesTheTouchControls()
    {
        EnterRaft raft = Raft();
        GameObject player = GameObject.FindWithTag("Player");
        // The touch controls are read from the component Player added; they are hidden while
        // aboard.
        GameObject touch = player.GetComponent<DisableEnableTouchController>().TouchControls[0];
        Run(0.1f);

        Walk("RaftEnterTrigger", true);
        Assert.True(raft.EnterBoatBtn.activeSelf);
        Click("EnterRaftBtn");
        Run(0.1f);
        Assert.False(touch.activeSelf);
        Assert.True(raft.Boat.GetComponent<BoatController>().canControl);
        Assert.True(raft.Boatcontrol.activeSelf);
        Assert.Null(raft.Boatcontrol.transform.parent);
        Assert.True(raft.Boatcam.activeSelf);
        // Child 0 is the FPSView that Player made; the raft turns it off while aboard and back on
        // at exit.
        Assert.False(player.transform.GetChild(0).gameObject.activeSelf);
        Assert.Same(raft.Boat.transform, player.transform.parent);
        Assert.Equal(new Vector3(0f, 0.5f, 0f), player.transform.position);
        Assert.False(Controls(player));

        raft.ExitBoat();
        Run(0.1f);
        Assert.True(touch.activeSelf);
        Assert.False(raft.Boat.GetComponent<BoatController>().canControl);
        Assert.False(raft.Boatcontrol.activeSelf);
        Assert.Same(raft.Boat.transform, raft.Boatcontrol.transform.parent);
        Assert.False(raft.Boatcam.activeSelf);
        Assert.True(player.transform.GetChild(0).gameObject.activeSelf);
        Assert.Null(player.transform.parent);
        Assert.True(Controls(player));
    }

    [Fact]
    public void TheRaftIsGrabbedCarriedAndDropped()
    {
        EnterRaft raft = Raft();
        GameObject player = GameObject.FindWithTag("Player");
        PushBoat push = Make<PushBoat>("PushBoat", raft.Boat.transform);
        push.Boat = raft.Boat;
        push.ButtonGrabBoat = Button("GrabBoat", null, push.HoldBoat).gameObject;
        push.ButtonDropBoat = Button("DropBoat", null, push.DropBoat).gameObject;
        push.ButtonGrabBoat.SetActive(false);
        push.ButtonDropBoat.SetActive(false);
        // This child of the hull is turned off when the raft is carried and back on when it is
        // dropped.
        push.buoyancyObjects = Make("buoyancyObjects", raft.Boat.transform);
        Run(0.1f);

        Walk("PushBoat", true);
        Assert.True(push.ButtonGrabBoat.activeSelf);
        Click("GrabBoat");
        // Grabbing parents the raft to the player and makes it kinematic with its collider off, so
        // it moves with the player.
        Assert.Same(player.transform, raft.Boat.transform.parent);
        Assert.True(raft.Boat.GetComponent<Rigidbody>().isKinematic);
        Assert.False(raft.Boat.GetComponent<BoxCollider>().enabled);
        Assert.False(push.buoyancyObjects.activeSelf);
        Assert.True(push.ButtonDropBoat.activeSelf);
        Assert.False(push.ButtonGrabBoat.activeSelf);
        player.transform.position = new Vector3(10f, 0f, 5f);
        // This is checked without a frame. The raft moved because it is the player's child, and
        // both started at the origin, so the positions match.
        Assert.Equal(new Vector3(10f, 0f, 5f), raft.Boat.transform.position);

        Click("DropBoat");
        // Dropping frees the raft and restores its physics. The grab button returns while the
        // player is still in the trigger, and both buttons hide on leaving.
        Assert.Null(raft.Boat.transform.parent);
        Assert.False(raft.Boat.GetComponent<Rigidbody>().isKinematic);
        Assert.True(raft.Boat.GetComponent<BoxCollider>().enabled);
        Assert.True(push.buoyancyObjects.activeSelf);
        Assert.True(push.ButtonGrabBoat.activeSelf);
        Walk("PushBoat", false);
        Assert.False(push.ButtonGrabBoat.activeSelf);
        Assert.False(push.ButtonDropBoat.activeSelf);
    }

    [Fact]
    public void ACarriedRaftRidesOnTheTruckAndComesBackOnExit()
    {
        EnterPickup truck = Truck(1, 40f);
        // The holder sits on the pickup at (0, 1.5, -2), and the boat starts as a child of the
        // player, as if carried.
        truck.BoatHolder.transform.SetParent(truck.Pickup.transform, false);
        truck.BoatHolder.transform.localPosition = new Vector3(0f, 1.5f, -2f);
        truck.Boat.transform.SetParent(truck.Player.transform, false);
        Run(0.1f);

        truck.enter();
        // Entering moves the carried boat to the holder at once, with no frame run; exit hands it
        // back to the player.
        Assert.Same(truck.BoatHolder.transform, truck.Boat.transform.parent);
        Assert.Equal(new Vector3(0f, 1.5f, -2f), truck.Boat.transform.position);
        truck.exit();
        Run(0.1f);
        Assert.Same(truck.Player.transform, truck.Boat.transform.parent);
    }

    // ---- The airplane ----

    // The plane (tagged "Airplane", the seat the player is parented to) with its Standard Assets
    // parts off until the engine starts, its damage and crash, and the boarding trigger beside it.
    static PlaneEntry Airplane(int owns, float fuel)
    {
        PlayerPrefs.SetInt("OwnsAirplane", owns);
        GameObject player = Player();
        GameObject plane = With(Make("AirPlane"), typeof(Rigidbody), typeof(CapsuleCollider), typeof(crashit));
        plane.tag = "Airplane";
        // The four Standard Assets parts start disabled. PartsOn counts them together with two
        // flags to tell whether the engine is running.
        plane.AddComponent<AeroplaneController>().enabled = false;
        plane.AddComponent<AeroplaneAudio>().enabled = false;
        plane.AddComponent<AeroplanePropellerAnimator>().enabled = false;
        plane.AddComponent<AeroplaneUserControl4Axis>().enabled = false;
        AirplaneDamage damage = plane.AddComponent<AirplaneDamage>();
        // The boarding trigger is a child of the plane, and the damage script reaches it through
        // its GameObject.
        PlaneEntry entry = Make<PlaneEntry>("EnterPlane", plane.transform);
        damage.EnterPlane = entry.gameObject;
        damage.AirPlane = plane;
        entry.AirPlane = plane;
        entry.AdvancedPlayerMobile = player;
        // The seat is the plane itself, so a boarded player is parented straight to it.
        entry.sitpos = plane;
        entry.PlaneFuel = fuel;
        // The needle's z rotation shows the fuel level; Needle reads it.
        entry.myFuelConvertor = Make<FuelNeedle>("FuelNeedle").gameObject;
        entry.EnterPlaneBtn = Shown("EnterPlaneBtn", false);
        entry.dontownairplane = Shown("dontownairplane", false);
        entry.PlaneFuelFillMsg = Shown("PlaneFuelFillMsg", false);
        entry.IgnitionStartBtn = Button("PlaneStartBtn", null, entry.StartEngine).gameObject;
        entry.IgnitionStopBtn = Button("PlaneStopBtn", null, entry.StopEngine).gameObject;
        entry.stufftoenable = new[] { Shown("PlaneControls", false) };
        Wire(entry);
        // Exits and crashes put the player at this point, (4, 0, 0).
        entry.exitpos.transform.position = new Vector3(4f, 0f, 0f);
        Add<AudioSource>(entry.FuelingAudio);
        return entry;
    }

    // How many of the plane's six engine parts are on: controller (and its flag), audio (and its
    // sound), propeller, user control.
    static int PartsOn(GameObject plane)
    {
        bool[] on =
        {
            plane.GetComponent<AeroplaneController>().enabled, plane.GetComponent<AeroplaneController>().isinplane,
            plane.GetComponent<AeroplaneAudio>().enabled, plane.GetComponent<AeroplaneAudio>().engineAudioOn,
            plane.GetComponent<AeroplanePropellerAnimator>().enabled, plane.GetComponent<AeroplaneUserControl4Axis>().enabled,
        };
        // Counts the true entries: 6 means the engine is fully on and 0 fully off. Any other count
        // means the parts are out of step.
        return Array.FindAll(on, b => b).Length;
    }

    static float Needle(PlaneEntry entry)
    {
        float z = entry.myFuelConvertor.transform.localEulerAngles.z;
        // Euler angles come back between 0 and 360, so anything over 180 is turned negative: a
        // stored 315 reads as -45.
        return z > 180f ? z - 360f : z;
    }

    [Fact]
    public void OnlyAnOwnedPlaneIsBoardedAndExitPutsThePlayerOut()
    {
        PlaneEntry entry = Airplane(0, 40f);
        GameObject player = entry.AdvancedPlayerMobile;
        Run(0.1f);

        Walk("EnterPlane", true);
        Assert.False(entry.EnterPlaneBtn.activeSelf);
        Assert.True(entry.dontownairplane.activeSelf);
        Walk("EnterPlane", false);
        // Ownership is read again on the next entry, so after leaving and buying, walking back in
        // shows the enter button.
        PlayerPrefs.SetInt("OwnsAirplane", 1);
        Walk("EnterPlane", true);
        Assert.True(entry.EnterPlaneBtn.activeSelf);

        entry.EnterAirplane();
        Run(0.1f);
        Assert.Same(entry.AirPlane.transform, player.transform.parent);
        Assert.False(Controls(player));
        Assert.False(player.GetComponent<CharacterController>().enabled);
        Assert.True(entry.stufftoenable[0].activeSelf);
        Assert.False(entry.stufftodisable[0].activeSelf);
        Assert.True(entry.IgnitionStartBtn.activeSelf);
        Assert.False(entry.EnterPlaneBtn.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SavePlayerInPlane"));

        entry.ExitPlane();
        Run(0.1f);
        Assert.Null(player.transform.parent);
        // Exit puts the player at the exit point with the controls and character controller back.
        Assert.Equal(new Vector3(4f, 0f, 0f), player.transform.position);
        Assert.True(Controls(player));
        Assert.True(player.GetComponent<CharacterController>().enabled);
        Assert.False(entry.stufftoenable[0].activeSelf);
        Assert.True(entry.stufftodisable[0].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("SavePlayerInPlane"));
    }

    [Fact]
    public void ThePlaneEngineTurnsItsPartsOnAndOffAndBurnsFuelWithSpeedOnTheNeedle()
    {
        PlaneEntry entry = Airplane(1, 50f);
        GameObject plane = entry.AirPlane;
        Run(0.1f);

        Press(KeyCode.J);
        Assert.False(entry.IgnitionOn);
        entry.EnterAirplane();
        Run(0.1f);
        // At 50 fuel the needle sits at 0. The readings asserted in this class fit (50 − fuel) ×
        // 1.8: 49 gives 1.8, 0 gives 90, 75 gives -45 and 64 gives -25.2.
        Assert.Equal(0f, Needle(entry), 1);
        Press(KeyCode.J);
        Assert.Equal(6, PartsOn(plane));
        Assert.True(entry.IgnitionStopBtn.activeSelf);
        Assert.False(entry.IgnitionStartBtn.activeSelf);
        // 36 km/h: 0.01 idling and 0.04 for the speed, 0.05 a second.
        plane.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 10f);
        Run(20f);
        // 50 minus 20 s at 0.05 a second gives 49, so the needle reads (50 − 49) × 1.8 = 1.8.
        Assert.Equal(49f, entry.PlaneFuel, 1);
        Assert.Equal(1.8f, Needle(entry), 1);

        Press(KeyCode.M);
        Assert.False(entry.IgnitionOn);
        // Stopping turns all six off, and the buttons toggle them the same way the J and M keys
        // do.
        Assert.Equal(0, PartsOn(plane));
        Click("PlaneStartBtn");
        Assert.Equal(6, PartsOn(plane));
        Click("PlaneStopBtn");
        Assert.False(entry.IgnitionOn);
    }

    [Fact]
    public void AnEmptyPlaneWillNotStartAndRunningDryStopsIt()
    {
        PlaneEntry entry = Airplane(1, 0.5f);
        GameObject plane = entry.AirPlane;
        Run(0.1f);
        entry.EnterAirplane();

        Click("PlaneStartBtn");
        // 0.5 fuel does not start the plane, so its controller stays off.
        Assert.False(entry.IgnitionOn);
        Assert.False(plane.GetComponent<AeroplaneController>().enabled);

        entry.PlaneFuel = 1f;
        Click("PlaneStartBtn");
        plane.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 25f);
        Run(12f);
        // 1 fuel at 0.09 a second runs out within 12 s and stops at exactly 0; the needle then
        // reads (50 − 0) × 1.8 = 90.
        Assert.Equal(0f, entry.PlaneFuel);
        Assert.False(entry.IgnitionOn);
        Assert.False(plane.GetComponent<AeroplaneController>().enabled);
        Assert.True(entry.PlaneFuelFillMsg.activeSelf);
        Assert.Equal(90f, Needle(entry), 1);
    }

    [Fact]
    public void APetrolCanAtThePlaneAddsFiftyOnTheNeedle()
    {
        PlaneEntry entry = Airplane(1, 25f);
        GameObject can = Can(out UI_Inventory inventory, out GameObject bottle);
        FuelFillAirplane trigger = Make<FuelFillAirplane>("FuelFillAirplane");
        trigger.EmptyWaterBottle = bottle;
        trigger.EnterPlane = entry.gameObject;
        trigger.UltimateInventoryPro = inventory.gameObject;
        Run(0.1f);
        // The player boards after the trigger and inventory are set up and before the can arrives.
        entry.EnterAirplane();

        trigger.SendMessage("OnTriggerEnter", can.GetComponent<Collider>());
        Run(0.1f);
        Assert.Equal(75f, entry.PlaneFuel, 1);
        // 25 plus 50 gives 75, so the needle reads (50 − 75) × 1.8 = -45; a rotation stored as 315
        // comes back as -45 through Needle.
        Assert.Equal(-45f, Needle(entry), 1);
        Assert.Equal(75f, PlayerPrefs.GetFloat("PlaneFuel"));
        Assert.True(entry.FuelingAudio.GetComponent<AudioSource>().isPlaying);
        Assert.Equal("EmptyWaterBottle x1", inventory.contentsText.text);
        Binned(can);
    }

    [Fact]
    public void ThePlaneFuelBarBurnsAndWarnsWhenLow()
    {
        AirPlaneFuel gauge = Wire(Make<AirPlaneFuel>("AirPlaneFuel"));
        gauge.PlaneFuel = 20f;
        gauge.FuelLowWarning.SetActive(false);
        Text fuel = Bar("PlaneFuel");
        Run(1.2f);
        // From 20, the text shows 17 after 1.2 s with the warning still off; by 2.2 s the warning
        // is on.
        Assert.Equal("17", fuel.text);
        Assert.False(gauge.FuelLowWarning.activeSelf);

        Run(1f);
        Assert.True(gauge.FuelLowWarning.activeSelf);
        Run(10f);
        // After 12.2 s the fuel is exactly 0, so it stops at zero rather than going below.
        Assert.Equal(0f, gauge.PlaneFuel);
        Assert.Equal("0", fuel.text);
    }

    [Fact]
    public void AHardHitCrashesThePlaneAndPutsThePlayerOut()
    {
        PlaneEntry entry = Airplane(1, 80f);
        GameObject plane = entry.AirPlane;
        GameObject player = entry.AdvancedPlayerMobile;
        Collider ground = Make<BoxCollider>("Ground");
        Run(0.1f);
        entry.EnterAirplane();
        Click("PlaneStartBtn");

        // 50 m/s is 180 km/h: a landing, not a crash.
        plane.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 50f);
        Run(0.1f);
        // The collision's relative velocity matches the body's, so both give the same impact
        // speed.
        plane.SendMessage("OnCollisionEnter", new Collision(ground, new Vector3(0f, 0f, 50f)));
        Run(0.1f);
        Assert.True(entry.inPlane);
        Assert.True(plane.GetComponent<CapsuleCollider>().enabled);
        // Below the crash speed nothing changes: the pilot stays, the collider stays on and all
        // six parts keep running.
        Assert.Equal(6, PartsOn(plane));

        // 60 m/s is 216 km/h.
        plane.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 60f);
        Run(0.1f);
        plane.SendMessage("OnCollisionEnter", new Collision(ground, new Vector3(0f, 0f, 60f)));
        Run(0.1f);
        // Above it, the player is put out at the exit point with the controls back, the plane's
        // collider is turned off and the crash flag is set.
        Assert.False(entry.inPlane);
        Assert.Null(player.transform.parent);
        Assert.Equal(new Vector3(4f, 0f, 0f), player.transform.position);
        Assert.True(Controls(player));
        Assert.False(plane.GetComponent<CapsuleCollider>().enabled);
        Assert.True(plane.GetComponent<crashit>().planecrash);
        // A crashed plane cannot be restarted: the start button leaves its controller off.
        Click("PlaneStartBtn");
        Run(0.1f);
        Assert.False(plane.GetComponent<AeroplaneController>().enabled);
    }

    [Fact]
    public void TheCrashTriggerBlowsUpThePlaneWithThePlayerAboard()
    {
        PlaneEntry entry = Airplane(1, 80f);
        GameObject plane = entry.AirPlane;
        GameObject player = entry.AdvancedPlayerMobile;
        CrashTrigger crash = Make<CrashTrigger>("CrashTrigger");
        crash.Airplane = plane;
        crash.player = player;
        crash.Exit = entry.gameObject;
        crash.Explosion = Make("Explosion", plane.transform);
        crash.Explosion.SetActive(false);
        // A separate object that the crash hides.
        crash.AirPlaneFuel = Make("AirPlaneFuel");
        Run(0.1f);

        // Empty, the plane flies through.
        crash.SendMessage("OnTriggerEnter", plane.GetComponent<Collider>());
        // Entered with no one aboard, the plane is still there after 2.5 s and nothing explodes.
        Run(2.5f);
        Assert.True(plane.activeSelf);
        Assert.False(crash.Explosion.activeSelf);

        entry.EnterAirplane();
        crash.SendMessage("OnTriggerEnter", plane.GetComponent<Collider>());
        // With the player aboard, the trigger puts them out at once, with no frame run; the blast
        // follows later.
        Assert.False(entry.inPlane);
        Assert.Null(player.transform.parent);
        Assert.True(Controls(player));
        Run(1.9f);
        Assert.True(plane.activeSelf);
        Run(0.2f);
        // The plane is still there at 1.9 s and gone by 2.1 s, so it is switched off about two
        // seconds after the trigger.
        Assert.False(plane.activeSelf);
        Assert.True(crash.Explosion.activeSelf);
        // The explosion is detached from the plane when shown, so switching the plane off does not
        // hide the explosion too.
        Assert.Null(crash.Explosion.transform.parent);
        Assert.False(crash.AirPlaneFuel.activeSelf);
    }

    [Fact]
    public void ThePlanePositionFuelAndPilotComeBackWhenTheGameIsContinued()
    {
        PlaneEntry entry = Airplane(1, 30f);
        SaveLoadPlane save = entry.AirPlane.AddComponent<SaveLoadPlane>();
        save.Plane = entry.AirPlane;
        Run(0.1f);
        entry.EnterAirplane();
        entry.AirPlane.transform.position = new Vector3(200f, 35f, 60f);
        entry.PlaneFuel = 64f;
        save.SavePlayer();
        entry.SaveFuelIn();

        Continue();
        // The plane is rebuilt with no fuel, so the 64 checked later must come from the save.
        entry = Airplane(1, 0f);
        entry.AirPlane.AddComponent<SaveLoadPlane>().Plane = entry.AirPlane;
        Run(0.1f);
        Assert.Equal(new Vector3(200f, 35f, 60f), entry.AirPlane.transform.position);
        Assert.Equal(64f, entry.PlaneFuel, 1);
        Assert.True(entry.inPlane);
        Assert.Same(entry.AirPlane.transform, entry.AdvancedPlayerMobile.transform.parent);
        // 64 fuel puts the needle at (50 − 64) × 1.8 = -25.2, so the needle is set from the loaded
        // fuel.
        Assert.Equal(-25.2f, Needle(entry), 1);
    }
}
