// The vehicles: the pickup truck with its fuel gauge, filler and petrol can; the speed boat; the
// airplane with its cockpit gauge and a crash trigger. Only an owner gets in: the shop sells them,
// and a cash stash (MoneyPickup) pays for them.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;
using static Scene;
using PlaneEntry = UnityStandardAssets.Vehicles.Aeroplane.EnterAirPlane;

public static partial class Scenes
{
    /// <summary>
    /// Runs from GameWorld after the core objects exist and before the other areas' build hooks. It
    /// builds the cash stash and the three vehicles, then hooks each vehicle's save and load
    /// methods onto the core's Save and Load buttons.
    /// </summary>
    static partial void BuildVehicles(GameScene game)
    {
        // What the vehicle scripts switch on and off on the player.
        GameObject player = game.Player;
        // VehicleNeed returns the player's existing component if it has one, so the player never
        // gets a second AudioListener or CheckStamina.
        VehicleNeed<AudioListener>(player);
        // The player is set as AdvancedPlayerMobile whether the CheckStamina was found or just
        // added.
        VehicleNeed<CheckStamina>(player).AdvancedPlayerMobile = player;

        // A stash of 21 bundles of 500 coins, paid to the wallet whose coins the shop spends.
        GameObject stash = Make("CashStash");
        stash.transform.position = new Vector3(25f, 1f, 25f);
        // Each cash bundle points to this one playerMoney object.
        GameObject wallet = Make<playerMoney>("Wallet").gameObject;
        // The bounds 1 to 21 inclusive give the names Cash1 to Cash21. PlayVehicles walks the same
        // names with the same bounds, so a change to the count must be made in both places.
        for (int i = 1; i <= 21; i++)
        {
            // VehicleTrigger gives each bundle a trigger BoxCollider and parents it under the
            // stash, so the whole stash sits at (25, 1, 25).
            MoneyPickup cash = VehicleTrigger<MoneyPickup>("Cash" + i, stash.transform);
            cash.Wallet = wallet;
            cash.Cash = Make("Notes", cash.transform);
        }

        // Every vehicle button and gauge goes under game.Hud, the part of the HUD that the pause
        // menu hides.
        Transform hud = game.Hud.transform;
        EnterPickup truck = BuildTruck(game, hud);
        EnterSpeedBoat boat = BuildSpeedBoat(game.Player, hud);
        PlaneEntry plane = BuildAirplane(game.Player, hud);

        // Save and continue: where each vehicle stands and the fuel in it.
        SaveLoadTruck truckPlace = truck.Pickup.AddComponent<SaveLoadTruck>();
        truckPlace.Truck = truck.Pickup;
        SaveLoadBoat boatPlace = boat.Boat.AddComponent<SaveLoadBoat>();
        boatPlace.Boat = boat.Boat;
        SaveLoadPlane planePlace = plane.AirPlane.AddComponent<SaveLoadPlane>();
        planePlace.Plane = plane.AirPlane;
        // Listeners run in array order, so for each vehicle its place is saved before its fuel.
        foreach (UnityAction save in new UnityAction[] { truckPlace.SavePlayer, truck.SaveFuelInTruck, boatPlace.SavePlayer,
            boat.SaveFuelIn, planePlace.SavePlayer, plane.SaveFuelIn })
            game.Save.onClick.AddListener(save);
        // This list mirrors the Save list pair by pair, so each vehicle's place and fuel are read
        // back by the methods matching those that wrote them.
        foreach (UnityAction load in new UnityAction[] { truckPlace.LoadPlayer, truck.LoadFuelInTruck, boatPlace.LoadPlayer,
            boat.LoadFuelIn, planePlace.LoadPlayer, plane.LoadFuelIn })
            game.Load.onClick.AddListener(load);
    }

    /// <summary>
    /// Puts the pickup at (40, 1, 10) with physics, driving and sound parts, then adds its entry
    /// trigger, touch controls, fuel gauge, filler and petrol can.
    /// </summary>
    static EnterPickup BuildTruck(GameScene game, Transform hud)
    {
        GameObject pickup = Make("Pickup");
        pickup.transform.position = new Vector3(40f, 1f, 10f);
        // AddComponent(Type) adds each of the seven types once, in one loop.
        foreach (Type part in new[] { typeof(Rigidbody), typeof(car), typeof(GearBox), typeof(collisionSound),
            typeof(AudioSource), typeof(Animation), typeof(BoxCollider) })
            pickup.AddComponent(part);
        Transform at = pickup.transform;

        // The entry trigger is a child of the pickup, so it moves with the truck.
        EnterPickup truck = VehicleTrigger<EnterPickup>("EnterTrigger", at);
        truck.Pickup = pickup;
        truck.Player = game.Player;
        truck.Fuel = 20f;
        // Transform.Find looks only at direct children, so the "PlayerWeather" object made by
        // BuildPlayer must stay a direct child of the player, or this line throws.
        truck.weather = game.Player.transform.Find("PlayerWeather").gameObject;
        // VehicleOff deactivates the button and returns the same object, so the stored reference
        // is to the hidden button.
        truck.Enterbtn = VehicleOff(Button("EnterTruckBtn", hud, truck.enter).gameObject);
        // The start, stop and exit buttons are children of this panel, so they are visible only
        // while it is active.
        truck.CarTouchController = VehicleOff(Make("CarTouchController", hud));
        Transform controls = truck.CarTouchController.transform;
        // Unlike the stop button, the start button is left active, so inside the panel only start
        // shows at first.
        truck.IgnitionStartBtn = Button("TruckStartBtn", controls, truck.StartEngine).gameObject;
        truck.IgnitionStopBtn = VehicleOff(Button("TruckStopBtn", controls, truck.StopEngine).gameObject);
        Button("ExitTruckBtn", controls, truck.exit);
        truck.RoadKillTrigger = VehicleOff(VehicleTrigger<CarKill>("RoadKillTrigger", at).gameObject);
        // The gauge's frame, fill and text come back through the out parameters. The filler helper
        // below gets the same three objects, so both scripts drive one bar.
        VehicleGauge("Fuel", hud, out truck.SimpleStatusBar, out truck.fuelBar, out truck.fuelTxt);
        // The loop below depends on Wire having set the four sound objects, since it adds an
        // AudioSource to each of them.
        Wire(truck);
        foreach (GameObject sound in new[] { truck.doorhinge, truck.doorhingeshut, truck.StarterMotorAudio, truck.FuelingAudio })
            sound.AddComponent<AudioSource>();

        // The tank's filler: standing at it shows the gauge; a petrol can dropped in fills up.
        FuelFillHelper helper = VehicleTrigger<FuelFillHelper>("FuelFillHelper", at);
        helper.SimpleStatusBar = truck.SimpleStatusBar;
        helper.fuelBar = truck.fuelBar;
        helper.fuelTxt = truck.fuelTxt;
        helper.FillTankMsg = VehicleOff(Make("FillTankMsg", hud));
        FuelTruckTrigger filler = VehicleTrigger<FuelTruckTrigger>("FuelTruckTrigger", at);
        // The filler points at the entry trigger's object, not at the pickup.
        filler.EnterTrigger = truck.gameObject;
        filler.EmptyWaterBottle = game.Items["Empty Water Bottle"];
        filler.UltimateInventoryPro = game.Inventory.gameObject;
        GameObject can = Make("PetrolCan", at);
        // The run later hands this can's collider straight to FuelTruckTrigger's OnTriggerEnter.
        can.tag = "Petrol";
        can.AddComponent<BoxCollider>();
        can.AddComponent<vp_DamageHandler>();
        // The can itself is given to FiilTank as its PassToAnimalBin.
        can.AddComponent<FiilTank>().PassToAnimalBin = can;
        return truck;
    }

    /// <summary>
    /// Puts the hull at (800, 0, 40). Its entry trigger and BoatSeat are children, so both move
    /// with the boat.
    /// </summary>
    static EnterSpeedBoat BuildSpeedBoat(GameObject player, Transform hud)
    {
        GameObject hull = Make("SpeedBoat");
        hull.transform.position = new Vector3(800f, 0f, 40f);
        hull.AddComponent<Rigidbody>();
        hull.AddComponent<BoatController>();
        hull.AddComponent<AudioSource>();
        EnterSpeedBoat boat = VehicleTrigger<EnterSpeedBoat>("BoatEnterTrigger", hull.transform);
        boat.Boat = hull;
        boat.AdvancedPlayerMobile = player;
        boat.BoatFuel = 30f;
        boat.PlayerPlacement = Make("BoatSeat", hull.transform);
        boat.EnterBoatBtn = VehicleOff(Button("EnterBoatBtn", hud, boat.EnterBoat).gameObject);
        // Start, stop and exit are children of BoatControls, the only entry in stufftoenable, so
        // hiding it hides all three.
        Transform controls = VehicleOff(Make("BoatControls", hud)).transform;
        boat.stufftoenable = new[] { controls.gameObject };
        boat.IgnitionStartBtn = Button("BoatStartBtn", controls, boat.StartEngine).gameObject;
        boat.IgnitionStopBtn = VehicleOff(Button("BoatStopBtn", controls, boat.StopEngine).gameObject);
        Button("ExitBoatBtn", controls, boat.ExitBoat);
        VehicleGauge("BoatFuel", hud, out boat.BoatFuelBar, out boat.fuelBar, out boat.fuelTxt);
        // Wire's return value is used as the boat script, so its FuelingAudio must be set by Wire
        // before the AudioSource is added.
        Wire(boat).FuelingAudio.AddComponent<AudioSource>();
        return boat;
    }

    static PlaneEntry BuildAirplane(GameObject player, Transform hud)
    {
        GameObject plane = Make("AirPlane");
        plane.tag = "Airplane";
        plane.transform.position = new Vector3(820f, 2f, 560f);
        plane.AddComponent<Rigidbody>();
        plane.AddComponent<CapsuleCollider>();
        plane.AddComponent<crashit>();
        // The cast to Behaviour is needed because AddComponent(Type) returns Component, which has
        // no enabled flag. All four flight parts start disabled.
        foreach (Type part in new[] { typeof(AeroplaneController), typeof(AeroplaneAudio), typeof(AeroplanePropellerAnimator),
            typeof(AeroplaneUserControl4Axis) })
            ((Behaviour)plane.AddComponent(part)).enabled = false;

        PlaneEntry entry = VehicleTrigger<PlaneEntry>("EnterPlane", plane.transform);
        AirplaneDamage damage = plane.AddComponent<AirplaneDamage>();
        damage.EnterPlane = entry.gameObject;
        // The chained assignment makes AirPlane for both scripts, and the entry's sitpos, all the
        // plane's root object.
        damage.AirPlane = entry.AirPlane = entry.sitpos = plane;
        entry.AdvancedPlayerMobile = player;
        entry.exitpos = Make("PlaneExitPos", plane.transform);
        entry.PlaneFuel = 40f;
        // PlayVehicles reads this needle's local z angle as the fuel reading.
        entry.myFuelConvertor = Make<FuelNeedle>("FuelNeedle", plane.transform).gameObject;
        entry.EnterPlaneBtn = VehicleOff(Button("EnterPlaneBtn", hud, entry.EnterAirplane).gameObject);
        Transform controls = Make("PlaneControls", hud).transform;
        entry.IgnitionStartBtn = Button("PlaneStartBtn", controls, entry.StartEngine).gameObject;
        entry.IgnitionStopBtn = VehicleOff(Button("PlaneStopBtn", controls, entry.StopEngine).gameObject);
        Button("ExitPlaneBtn", controls, entry.ExitPlane);

        // The cockpit's fuel gauge, shown while aboard: it burns 2.5 a second.
        AirPlaneFuel gauge = Make<AirPlaneFuel>("AirPlaneFuel", hud);
        // Starts at 40, the same as entry.PlaneFuel; the two values should be kept equal.
        gauge.PlaneFuel = 40f;
        gauge.Airplane = plane;
        gauge.FuelLowWarning = VehicleOff(Make("FuelLowWarning", gauge.transform));
        // The plane's gauge sits under the AirPlaneFuel object, so it is hidden and shown with
        // that object.
        VehicleGauge("PlaneFuel", gauge.transform, out entry.PlaneFuelBar, out entry.fuelBar, out entry.fuelTxt);
        entry.stufftoenable = new[] { VehicleOff(controls.gameObject), VehicleOff(gauge.gameObject) };
        Wire(entry).FuelingAudio.AddComponent<AudioSource>();

        // A null parent leaves the crash trigger free-standing instead of riding on the plane, so
        // the plane can reach it.
        CrashTrigger crash = VehicleTrigger<CrashTrigger>("CrashTrigger", null);
        crash.Airplane = plane;
        crash.player = player;
        crash.Exit = entry.gameObject;
        // The explosion is a hidden child of the plane. GameObject.Find finds only active objects,
        // so the final report sees it only once something activates it.
        crash.Explosion = VehicleOff(Make("Explosion", plane.transform));
        crash.AirPlaneFuel = gauge.gameObject;
        return entry;
    }

    // A HUD bar the scripts set by name: its frame and fill (hidden until shown) and its value's text.
    static void VehicleGauge(string name, Transform parent, out GameObject frame, out GameObject fill, out GameObject text)
    {
        // The names come from the prefix: "BoatFuel" gives BoatFuelBar and BoatFuelFill, plus a
        // label named BoatFuel.
        UltimateStatusBar bar = Make<UltimateStatusBar>(name + "Bar", parent);
        bar.gameObject.AddComponent<Image>().enabled = false;
        bar.statusName = name;
        bar.statusImage = Make<Image>(name + "Fill", bar.transform);
        bar.statusImage.enabled = false;
        bar.statusText = Label(name, bar.transform);
        (frame, fill, text) = (bar.gameObject, bar.statusImage.gameObject, bar.statusText.gameObject);
    }

    /// <summary>
    /// Each trigger is the script on its own new object with a trigger BoxCollider. The parent may
    /// be null, as it is for the crash trigger.
    /// </summary>
    static T VehicleTrigger<T>(string name, Transform parent) where T : Component
    {
        T script = Make<T>(name, parent);
        script.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        return script;
    }

    static T VehicleNeed<T>(GameObject go) where T : Component
    {
        // The != uses Unity's overloaded null check, so a destroyed component counts as missing
        // and a new one is added.
        return go.GetComponent<T>() != null ? go.GetComponent<T>() : go.AddComponent<T>();
    }

    static GameObject VehicleOff(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Runs in PlayAreas after the missions and before the weapons. It relies on the object names
    /// given in BuildVehicles.
    /// </summary>
    static partial void PlayVehicles(GameScene game)
    {
        GameObject player = game.Player;
        Say("the player finds a cash stash: 21 bundles of 500");
        player.transform.position = GameObject.Find("CashStash").transform.position;
        for (int i = 1; i <= 21; i++)
            Walk("Cash" + i, true);
        Play(0.5f);

        Say("in the shop the player buys the truck, the boat, the airplane and a fuel can");
        Shopping shop = game.Shop;
        player.transform.position = shop.transform.position;
        Walk("ShopTrigger", true);
        // openshop comes before OpenShopMenu because the Shopping script starts disabled and runs
        // only while the shop is open.
        shop.GetComponent<NewOpenCloseShop>().openshop();
        shop.OpenShopMenu();
        Play(0.1f);
        // The shop menu's buttons, pressed in turn: a category, an item, its confirm.
        foreach (UnityAction press in new UnityAction[] { shop.OpenSpecialItems, shop.showTruckConfirm, shop.buyTruck,
            shop.showBoatConfirm, shop.buyBoat, shop.showAirplaneConfirm, shop.buyAirplane, shop.OpenAmmoItems,
            shop.showFuelConfirm, shop.buyFuel, shop.CloseShopMenu })
            press();
        Play(0.1f);
        // The shop is closed before leaving its trigger.
        shop.GetComponent<NewOpenCloseShop>().closeshop();
        Walk("ShopTrigger", false);

        Say("the player walks to the truck, gets in, starts the engine and drives 30 s at 90 km/h");
        GameObject truck = GameObject.Find("Pickup");
        player.transform.position = truck.transform.position;
        Walk("EnterTrigger", true);
        Click("EnterTruckBtn");
        // The 1.1 s wait separates entering the truck from starting the engine.
        Play(1.1f);
        Click("TruckStartBtn");
        // At 25 m/s (90 km/h) along x for 30 s, the truck moves 750 m, from x 40 to x 790, near
        // the boat at x 800.
        VehicleRide(truck, new Vector3(25f, 0f, 0f), 30);
        Say("at the coast the player stops, gets out and pours the fuel can in at the filler");
        Click("TruckStopBtn");
        Click("ExitTruckBtn");
        Play(1.1f);
        Walk("FuelFillHelper", true);
        // SendMessage calls the filler's OnTriggerEnter with the can's collider without moving the
        // can.
        GameObject.Find("FuelTruckTrigger").SendMessage("OnTriggerEnter", GameObject.Find("PetrolCan").GetComponent<Collider>());
        Play(0.5f);
        Walk("FuelFillHelper", false);

        Say("the player boards the speed boat, starts it with J and crosses to the island at 90 km/h");
        GameObject boat = GameObject.Find("SpeedBoat");
        player.transform.position = boat.transform.position;
        Walk("BoatEnterTrigger", true);
        Click("EnterBoatBtn");
        Press(KeyCode.J);
        // At 25 m/s along z for 20 s, the boat moves 500 m, from z 40 to z 540.
        VehicleRide(boat, new Vector3(0f, 0f, 25f), 20);
        Press(KeyCode.M);
        Click("ExitBoatBtn");
        Play(0.5f);

        Say("the player boards the airplane, starts it with J and flies toward the mountain");
        GameObject plane = GameObject.Find("AirPlane");
        player.transform.position = plane.transform.position;
        Walk("EnterPlane", true);
        Click("EnterPlaneBtn");
        Play(0.1f);
        Press(KeyCode.J);
        // localEulerAngles.z lies in 0 to 360. The next line maps angles above 180 to negatives,
        // so 350 is reported as -10.
        float needle = GameObject.Find("FuelNeedle").transform.localEulerAngles.z;
        Say("the fuel needle stands at " + Mathf.RoundToInt(needle > 180f ? needle - 360f : needle) + " degrees");
        // Each second adds (0, 5, 60), so after 6 s the plane is 30 m higher and 360 m further
        // along z: y goes from 2 to 32 and z from 560 to 920.
        VehicleRide(plane, new Vector3(0f, 5f, 60f), 6);
        Say("the airplane flies into the crash trigger");
        // The plane's only root collider is the CapsuleCollider, so this passes that collider to
        // the crash trigger.
        GameObject.Find("CrashTrigger").SendMessage("OnTriggerEnter", plane.GetComponent<Collider>());
        Play(2.5f);
        // The airplane's activeSelf is checked first. The explosion is reported only if Find sees
        // it active.
        Say("the player is out at " + player.transform.position + (plane.activeSelf ? "; the airplane flies on"
            : GameObject.Find("Explosion") != null ? "; the airplane has exploded" : "; the airplane is gone"));
    }

    // The vehicle going at that velocity for whole seconds, moved as Unity's physics would move it.
    static void VehicleRide(GameObject vehicle, Vector3 velocity, int seconds)
    {
        // All three vehicles get a Rigidbody when built, which this method needs.
        Rigidbody body = vehicle.GetComponent<Rigidbody>();
        body.velocity = velocity;
        for (int i = 0; i < seconds; i++)
        {
            Play(1f);
            // Each whole second adds one second's displacement: 25 m/s for 30 s gives 30 steps of
            // 25 m.
            vehicle.transform.position += velocity;
        }
        // The vehicle is left at rest once the ride ends.
        body.velocity = Vector3.zero;
    }

}
