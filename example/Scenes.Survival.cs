// Survival: the places where the player eats, drinks, warms up, sleeps and dives, and the player's
// survival round in the run. The core already holds the player's vitals and harm components, the
// status bars (Food, Water, Warmth, Dryness, Stamina, air), the message texts and the weather;
// this adds the vitals' warnings and last sounds, the weather zones, a berry bush, a cabin (shelter,
// fireplace and bed), the lake and the sea with their water checks, a camp fire and the survival
// timer.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Scene;

public static partial class Scenes
{
    static partial void BuildSurvival(GameScene game)
    {
        Survival.Build(game);
    }

    static partial void PlaySurvival(GameScene game)
    {
        Survival.Play(game);
    }

    static class Survival
    {
        public static void Build(GameScene game)
        {
            GameObject player = game.Player;
            Transform hud = game.Hud.transform;

            // The player's health as the scene sets it: the game counts health in hundreds (a bandage
            // gives 20, an apple 5, each tick of poison or cold takes 10), not UFPS's default 10.
            player.GetComponent<vp_FPPlayerDamageHandler>().CurrentHealth = 100f;

            // The vitals' warnings (hidden until a vital runs out) and their last two sounds.
            PlayerVitalsExample vitals = player.GetComponent<PlayerVitalsExample>();
            vitals.FreezingWarningMsg = Hidden(Make<Image>("FreezingWarningMsg", hud).gameObject);
            vitals.StarvingWarningMsg = Hidden(Make<Image>("StarvingWarningMsg", hud).gameObject);
            vitals.ThirstWarningMsg = Hidden(Make<Image>("ThirstWarningMsg", hud).gameObject);
            vitals.DrowningWarningMsg = Hidden(Make<Image>("DrowningWarningMsg", hud).gameObject);
            vitals.SleepWarningMsg = Hidden(Make<Image>("SleepWarningMsg", hud).gameObject);
            vitals.DrowningAudio = Hidden(Sound("DrowningAudio", player.transform));
            vitals.HeavyBreathingAudio = Hidden(Sound("HeavyBreathingAudio", player.transform));
            Make<CheckStamina>("StaminaCheck").AdvancedPlayerMobile = player;

            // Weather zones: snow up in the hills, clear sky down in the valley.
            Volume<WeatherZoneExample_C_Mobile>("SnowyHillsZone", new Vector3(200f, 40f, 200f)).zoneWeather = 8;
            Volume<WeatherZoneExample_C_Mobile>("ValleyZone", new Vector3(0f, 1f, 0f)).zoneWeather = 0;

            // The berry bush: ten berries, then it is bare for five minutes.
            BerryBushTrigger bush = Volume<BerryBushTrigger>("BerryBushArea", new Vector3(30f, 1f, 20f));
            EatBerryTrigger eat = Volume<EatBerryTrigger>("EatBerryBush", Vector3.zero, bush.transform);
            eat.BerryBush = bush.gameObject;
            bush.EatBerryBush = eat.gameObject;
            bush.BerryBushes = Make("BerryBushes", bush.transform);

            BuildCabin(game, Volume<ShelterTrigger>("HuntingCabin", new Vector3(210f, 40f, 190f)).transform);
            BuildWaters(game);
            Volume<PlayerVitalsFire>("CampFire", new Vector3(60f, 1f, 45f));

            // Time survived, shown on the death screen.
            SurvivalTime survival = Make<SurvivalTime>("SurvivalTime");
            survival.DeathScreen = Hidden(Make("DeathScreen", game.Canvas.transform));
            survival.BestSurvivalTimeText = Label("BestSurvivalTimeText", survival.DeathScreen.transform);
        }

        /// <summary>In the cabin: a fireplace that burns planks and a bed to sleep the night away.</summary>
        static void BuildCabin(GameScene game, Transform cabin)
        {
            Transform hud = game.Hud.transform;
            FirePlaceBurning fire = Volume<FirePlaceBurning>("CabinFirePlace", new Vector3(2f, 0f, 0f), cabin);
            fire.Charcoal = Prefab("Charcoal");
            fire.AddWoodButton = Hidden(Button("AddWoodButton", hud, fire.givewood).gameObject);
            fire.DontHaveWood = Hidden(Make<Image>("DontHaveWood", hud).gameObject);
            Hidden(Wire(fire).Flames);

            EnterBed bed = Volume<EnterBed>("CabinBed", new Vector3(-2f, 0f, 0f), cabin);
            bed.TimeSlider = Make<Slider>("TimeSlider", hud);
            bed.TimeSlider.maxValue = 24f;
            bed.TimeToAdd = 1f;
            bed.FurnitureCanvas = Make("BedCanvas", game.Canvas.transform);
            Transform panel = bed.FurnitureCanvas.transform;
            bed.FurnitureEnter = Button("BedEnterButton", panel, bed.EnterFurniture).gameObject;
            bed.FurnitureExit = Button("BedExitButton", panel, bed.ExitFurniture).gameObject;
            bed.Restbutton = Button("BedRestButton", panel, bed.RestPlayer).gameObject;
            bed.cam1button = Button("BedCam1Button", panel, bed.setcam1).gameObject;
            bed.cam2button = Button("BedCam2Button", panel, bed.setcam2).gameObject;
            bed.Asleep = Make<Image>("Asleep", panel).gameObject;
            bed.sleeptimer = Label("SleepTimer", bed.Asleep.transform);
            bed.inBedplayer = Make("InBedPlayer", bed.transform);
            bed.cam1 = Make<Camera>("BedCam1", bed.transform).gameObject;
            bed.cam2 = Make<Camera>("BedCam2", bed.transform).gameObject;
            Hide(bed.FurnitureCanvas, bed.FurnitureEnter, bed.FurnitureExit, bed.Restbutton, bed.cam1button,
                bed.cam2button, bed.Asleep, bed.inBedplayer, bed.cam1, bed.cam2);

            // The bed hides the touch controls: the control rig's first child.
            Transform rig = GameObject.FindWithTag("PlayerControls").transform;
            if (rig.childCount == 0)
                Make("TouchControls", rig);
        }

        /// <summary>
        /// The lake (fresh water to drink and dive in) and the sea (dirty water), each with its
        /// under-water check on the player's camera and the HUD's air bar. LakeZone switches from
        /// the sea's checks to the lake's.
        /// </summary>
        static void BuildWaters(GameScene game)
        {
            GameObject camera = game.Player.transform.Find("FPSCamera").gameObject;
            UltimateStatusBar air = game.Hud.transform.Find("airBar").GetComponent<UltimateStatusBar>();
            GameObject airFrame = Make<Image>("airFrame", air.transform).gameObject;

            GameObject lake = Volume<ActivateOcean>("LakeZone", new Vector3(-80f, 0f, 60f)).gameObject;
            GameObject water = Make("LakeWater", lake.transform);
            water.AddComponent<BoxCollider>().isTrigger = true;
            water.AddComponent<DrinkWaterTrigger>();
            water.AddComponent<PlayerVitalsWater>().AdvancedPlayerMobile = game.Player;
            water.AddComponent<vp_SwimmingTrigger>();
            CheckIfUnderWater fresh = water.AddComponent<CheckIfUnderWater>();
            fresh.AdvancedPlayerMobile = game.Player;
            fresh.FPSCamera = camera;
            fresh.AboveWaterSurface = Surface("LakeSurface", water.transform);
            fresh.AirBar = air.statusImage.gameObject;
            fresh.AirTxt = air.statusText.gameObject;
            fresh.SimpleStatusBar = airFrame;
            // The check also floats the pickup truck (the vehicles' part) when it drives in.
            fresh.pickup = GameObject.Find("Pickup");
            fresh.EnterTrigger = GameObject.Find("EnterTrigger");
            // The lake's check is set for a swimmer in the Inspector (no script sets the flag).
            fresh.playerinwater = true;
            Wire(fresh);
            Hide(fresh.UnderWaterSurface, fresh.UnderWaterFog, fresh.UnderWaterAudio, fresh.BubblesParticle, fresh.CarUnderWaterFog);

            GameObject sea = Make("OceanWater");
            sea.transform.position = new Vector3(-300f, 0f, -300f);
            sea.AddComponent<BoxCollider>().isTrigger = true;
            sea.AddComponent<SwimTriggerOcean>();
            CheckIfUnderWaterOcean ocean = sea.AddComponent<CheckIfUnderWaterOcean>();
            ocean.AdvancedPlayerMobile = game.Player;
            ocean.FPSCamera = camera;
            ocean.AboveWaterSurface = Surface("OceanSurface", sea.transform);
            ocean.AirBar = fresh.AirBar;
            ocean.AirTxt = fresh.AirTxt;
            ocean.SimpleStatusBar = airFrame;
            ocean.playerinwater = true;
            Wire(ocean);
            Hide(ocean.UnderWaterSurface, ocean.UnderWaterFog, ocean.UnderWaterAudioOcean, ocean.BubblesParticle, ocean.NewWaterUnder);
            Volume<DrinkSeaWaterTrigger>("SeaShore", Vector3.zero, sea.transform);

            lake.GetComponent<ActivateOcean>().WaterTriggerOcean = sea;
            lake.GetComponent<ActivateOcean>().WaterTrigger = water;
        }

        public static void Play(GameScene game)
        {
            Transform player = game.Player.transform;
            Vector3 start = player.position;

            Say("the player eats berries from the bush");
            Walk("BerryBushArea", true);
            Walk("EatBerryBush", true);
            for (int i = 0; i < 10; i++)
                Press(KeyCode.E);
            Walk("BerryBushArea", false);
            bool bare = !GameObject.Find("BerryBushArea").GetComponent<BerryBushTrigger>().BerryBushes.activeSelf;
            Say(bare ? "the bush is bare" : "the bush still has berries");

            Say("the player wades into the lake and drinks");
            Walk("LakeZone", true);
            Walk("LakeWater", true);
            Press(KeyCode.E);
            Scene.Play(1f);
            Say("the player dives");
            player.position = new Vector3(-80f, -1.5f, 60f);
            Scene.Play(4f);
            // Up again inside the lake zone, the lake's check gives the air back.
            Say("the player comes up and wades out");
            player.position = start;
            Scene.Play(0.5f);
            Walk("LakeWater", false);
            Walk("LakeZone", false);
            Scene.Play(1f);

            Say("the player drinks from the sea");
            Walk("SeaShore", true);
            Press(KeyCode.E);
            Walk("SeaShore", false);

            Say("the player runs");
            Input.SetButton("Run", true);
            Scene.Play(4f);
            Input.SetButton("Run", false);
            Scene.Play(2f);

            Say("the player stays awake for 16 hours");
            Scene.Play(960f);
            PlayerVitalsExample vitals = game.Player.GetComponent<PlayerVitalsExample>();
            Say("at " + game.Weather.hourCounter + " h the sleep warning is " + (vitals.SleepWarningMsg.activeSelf ? "shown" : "hidden"));

            Say("the player climbs into the snowy hills");
            Walk("SnowyHillsZone", true);
            Scene.Play(6f);
            Say("the player shelters in the cabin and adds wood to the fireplace");
            Walk("HuntingCabin", true);
            Walk("CabinFirePlace", true);
            Stay("CabinFirePlace", 0.1f);
            Click("AddWoodButton");
            Stay("CabinFirePlace", 4f);

            Walk("CabinBed", true);
            Click("BedEnterButton");
            Scene.Play(0.5f);
            // The Rest button shows only to a tired player.
            bool rest = GameObject.Find("CabinBed").GetComponent<EnterBed>().Restbutton.activeSelf;
            Say("the player lies in the bed" + (rest ? " and may rest" : "; not tired, so no Rest button"));
            Click("BedRestButton");
            Scene.Play(18.5f);
            Say("the player wakes at " + game.Weather.hourCounter + " h; tired: " + vitals.NeedsSleep);
            Click("BedExitButton");
            Walk("CabinBed", false);
            Walk("CabinFirePlace", false);
            Walk("HuntingCabin", false);

            Say("the player walks down to the valley");
            Walk("ValleyZone", true);
            Scene.Play(3f);
        }

        /// <summary>A trigger volume with its script.</summary>
        static T Volume<T>(string name, Vector3 position, Transform parent = null) where T : Component
        {
            GameObject go = Make(name, parent);
            go.transform.localPosition = position;
            go.AddComponent<BoxCollider>().isTrigger = true;
            return go.AddComponent<T>();
        }

        /// <summary>A water surface at the water's height, drawn and heard from above.</summary>
        static GameObject Surface(string name, Transform water)
        {
            GameObject surface = Make<MeshRenderer>(name, water).gameObject;
            surface.AddComponent<AudioSource>();
            return surface;
        }

        static GameObject Hidden(GameObject go)
        {
            go.SetActive(false);
            return go;
        }

        static void Hide(params GameObject[] objects)
        {
            foreach (GameObject go in objects)
                go.SetActive(false);
        }

        /// <summary>The player staying inside a trigger, as physics reports it every frame.</summary>
        static void Stay(string trigger, float seconds)
        {
            GameObject volume = GameObject.Find(trigger);
            Collider player = GameObject.FindWithTag("Player").GetComponent<Collider>();
            for (int i = 0; i < Mathf.Max(1, Mathf.RoundToInt(seconds / 0.02f)); i++)
            {
                volume.SendMessage("OnTriggerStay", player, SendMessageOptions.DontRequireReceiver);
                PlayerLoop.Tick(0.02f);
            }
        }

    }
}
