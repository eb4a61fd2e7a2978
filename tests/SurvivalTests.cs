/*
 * Checks the player's survival systems in hand-built scenes: food, water, warmth, dryness, stamina
 * and air, plus the components that harm, feed, shelter, seat and drown the player. Survivor
 * builds a fixture kept in the m_ fields: weather, one status bar per vital with its Text kept in
 * m_Bars, the message canvas, and the player with its damage handler, PlayerVitalsExample and
 * disabled harm components. Tests then advance the simulated clock and read bar text, health and
 * which harm components are enabled through Bar and On. Trigger volumes are entered with Walk or
 * Stay. A few tests build the full HuntingForrest or 1_MainScene scenes instead.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>Survival: vitals, harm, eating and drinking, shelter, sleep, swimming, running, death.</summary>
public class SurvivalTests : GameTest
{
    /// <summary>
    /// Maps each vital's name to the Text its bar shows, so Bar reads what the HUD displays rather
    /// than a float field.
    /// </summary>
    readonly Dictionary<string, Text> m_Bars = new Dictionary<string, Text>();
    UniStormMobileWeatherSystem_C m_Weather;
    CraftingAndHealthMsgs m_Canvas;
    GameObject m_Player;
    vp_FPPlayerDamageHandler m_Health;
    PlayerVitalsExample m_Vitals;

    // ------------------------------------------------------------------ scene

    /// <summary>
    /// The weather (0 clear 72°F, 6 thunderstorm 50°F, 7 light snow 32°F, 8 snow 25°F), the HUD bars
    /// and the message canvas, and the player: health 100, its vitals, PlayerHealth1 and the harm
    /// components off (poison and cold ticking every 5 s), as the scene holds them. Runs the first frame.
    /// </summary>
    PlayerVitalsExample Survivor(int weather = 0)
    {
        m_Bars.Clear();
        m_Weather = Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        m_Weather.weatherForecaster = weather;
        foreach (string bar in new[] { "Food", "Water", "Warmth", "Dryness", "Stamina", "air" })
        {
            UltimateStatusBar status = Make<UltimateStatusBar>(bar + "Bar");
            // statusName and the dictionary key are the same string, so Bar must be called with
            // the exact name, including the lower-case "air".
            status.statusName = bar;
            status.statusText = m_Bars[bar] = Label(bar + "Text");
        }
        m_Canvas = Make<CraftingAndHealthMsgs>("GameCanvas");
        m_Canvas.tag = "GameCanvas";
        m_Canvas.PlayerMessages = Make<Image>("FoodMessages", m_Canvas.transform).gameObject;
        m_Canvas.MsgText = Label("FoodMsgText", m_Canvas.transform);

        m_Player = Make("AdvancedPlayerMobile");
        m_Player.tag = "Player";
        m_Player.AddComponent<CharacterController>();
        m_Health = m_Player.AddComponent<vp_FPPlayerDamageHandler>();
        // Health starts at 100; every harm test measures from this, e.g. 80 after a run means 20
        // was lost.
        m_Health.CurrentHealth = 100f;
        m_Player.AddComponent<PlayerHealth1>().AdvancedPlayerMobile = m_Player;
        // The harm components start disabled. The vitals turn them on when a vital runs out, and
        // On reports that state.
        Harm<Starving>();
        Harm<Dehidrated>();
        Harm<Freezing>();
        Harm<Drowning>();
        Harm<poisioned>().TickRate = 5f;
        Harm<vp_Degenerator>().TickRate = 5f;
        m_Vitals = m_Player.AddComponent<PlayerVitalsExample>();
        m_Vitals.AdvancedPlayerMobile = m_Player;
        m_Vitals.GameCanvas = m_Canvas.gameObject;
        // The same vp_FPController is handed to the vitals as ChangePlayerSpeeds; the running test
        // reads its MotorAcceleration after stamina runs out.
        m_Vitals.ChangePlayerSpeeds = m_Player.AddComponent<vp_FPController>();
        m_Vitals.clock = Make<UniStorm_Clock_C>("Clock").gameObject;
        // Reflection gives every public field whose name ends in Audio an object with an
        // AudioSource. Each audio slot therefore exists without listing them; FartAudio and
        // HeavyBreathingAudio are checked later.
        foreach (FieldInfo field in typeof(PlayerVitalsExample).GetFields())
            if (field.Name.EndsWith("Audio"))
                field.SetValue(m_Vitals, Make<AudioSource>(field.Name).gameObject);
        Wire(m_Vitals);
        // One 0.02 s frame runs the start-up code before a test reads any bar or field.
        PlayerLoop.Tick(0.02f);
        return m_Vitals;
    }

    /// <summary>
    /// Adds T to the player and sets its public AdvancedPlayerMobile field by reflection; SetValue
    /// fails if T declares no such field. The component is then disabled, so a test sees it enabled
    /// only when the code under test turns it on.
    /// </summary>
    T Harm<T>() where T : MonoBehaviour
    {
        T harm = m_Player.AddComponent<T>();
        typeof(T).GetField("AdvancedPlayerMobile").SetValue(harm, m_Player);
        harm.enabled = false;
        return harm;
    }

    /// <summary>
    /// Reports whether the player's T is enabled; it fails if the player has no T at all.
    /// </summary>
    bool On<T>() where T : Behaviour
    {
        return m_Player.GetComponent<T>().enabled;
    }

    /// <summary>
    /// Returns the displayed text, e.g. "50", not the value behind it. Names not created in
    /// Survivor throw KeyNotFoundException.
    /// </summary>
    string Bar(string name)
    {
        return m_Bars[name].text;
    }

    /// <summary>A trigger volume the player walks into.</summary>
    static T Volume<T>(string name) where T : Component
    {
        GameObject go = Make(name);
        // A trigger collider, so the player can walk into the volume instead of being blocked by
        // it.
        go.AddComponent<BoxCollider>().isTrigger = true;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Holds the key for one frame and releases it for another, so a key-down check sees exactly
    /// one press per call. The berry test relies on this to count ten separate bites.
    /// </summary>
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        PlayerLoop.Tick(0.02f);
        Input.SetKey(key, false);
        PlayerLoop.Tick(0.02f);
    }

    static void Hide(params GameObject[] objects)
    {
        foreach (GameObject go in objects)
            go.SetActive(false);
    }

    void Stay(string trigger)
    {
        // Sends OnTriggerStay straight to the named object with the player's Collider, for code
        // that reacts while the player stays in a volume. Find only sees active objects, so the
        // volume must be active.
        GameObject.Find(trigger).SendMessage("OnTriggerStay", m_Player.GetComponent<Collider>());
    }

    // ------------------------------------------------------------------ 1. vitals over time

    [Fact]
    public void SnowOutsideDrainsWarmthToFreezing()
    {
        // Weather 8 is snow at 25°F. Warmth falls from 100 to 50 in 25 s, 2 per second, and
        // reaches 0 by 51 s; Freezing comes on only at 0.
        Survivor(weather: 8);
        PlayerLoop.Run(25f);
        Assert.Equal("50", Bar("Warmth"));
        Assert.False(On<Freezing>());

        PlayerLoop.Run(26f);
        Assert.Equal("0", Bar("Warmth"));
        Assert.True(On<Freezing>());
        Assert.True(m_Vitals.FreezingWarningMsg.activeSelf);
    }

    [Fact]
    public void FoodAndWaterDropOnceAnHourAtMinute59()
    {
        Survivor();
        // startTime is in hours, so 8 + 57.5/60 starts the clock at 8:57:30. Food is untouched
        // after 1 s. By 3 s the clock has rolled to minute 0 of the next hour, passing minute 59
        // once, which costs 2 Food and 3 Water.
        m_Weather.startTime = 8f + 57.5f / 60f;
        PlayerLoop.Run(1f);
        Assert.Equal(100f, m_Vitals.ffood);

        PlayerLoop.Run(2f);
        Assert.Equal(0, m_Weather.minuteCounter);
        Assert.Equal("98", Bar("Food"));
        Assert.Equal("97", Bar("Water"));
    }

    [Fact]
    public void EmptyFoodAndWaterTurnOnStarvingAndThirstUntilEatingAndDrinking()
    {
        Survivor();
        // Both vitals are emptied directly; a single frame is enough for the vitals to turn on the
        // harm components and their warnings.
        m_Vitals.ReduceFood(100);
        m_Vitals.ReduceWater(100);
        PlayerLoop.Tick(0.02f);
        Assert.True(On<Starving>());
        Assert.True(On<Dehidrated>());
        Assert.True(m_Vitals.StarvingWarningMsg.activeSelf);
        Assert.True(m_Vitals.ThirstWarningMsg.activeSelf);

        // 25 meat from empty gives Food "25"; with food and water above zero again, one frame
        // clears Starving, Dehidrated and both warnings.
        m_Vitals.eatmeat(25);
        m_Vitals.drinkfizzyloca(50);
        PlayerLoop.Tick(0.02f);
        Assert.False(On<Starving>());
        Assert.False(On<Dehidrated>());
        Assert.False(m_Vitals.StarvingWarningMsg.activeSelf);
        Assert.False(m_Vitals.ThirstWarningMsg.activeSelf);
        Assert.Equal("25", Bar("Food"));
    }

    [Fact]
    public void ContinuedGameBringsBackTheSavedVitalsAndANewGameStartsFull()
    {
        Survivor();
        m_Vitals.ReduceFood(40);
        m_Vitals.ReduceWater(30);
        m_Vitals.SaveVitals();

        // Reset and rebuild without the menu flag: the saved values are ignored and Food starts at
        // 100.
        PlayerLoop.Reset();
        Survivor();
        Assert.Equal(100f, m_Vitals.ffood);

        PlayerPrefs.SetInt("isgameloadedfrommenu", 1); // the menu's Continue
        PlayerLoop.Reset();
        Survivor();
        // 100 - 40 = 60 Food and 100 - 30 = 70 Water come back from the save; Warmth was never
        // lowered, so it shows 100.
        Assert.Equal("60", Bar("Food"));
        Assert.Equal("70", Bar("Water"));
        Assert.Equal("100", Bar("Warmth"));
    }

    // ------------------------------------------------------------------ 2. harm over time

    [Fact]
    public void StarvingHurtsTheEmptyPlayerToDeathAndStopsTheVitals()
    {
        Survivor();
        // At 3 health, Starving removes one point in the first 6 s and the rest by 17 s. Death
        // disables the vitals and the Starving component itself.
        m_Health.CurrentHealth = 3f;
        m_Vitals.ReduceFood(100);
        PlayerLoop.Run(6f);
        Assert.Equal(2f, m_Health.CurrentHealth);

        PlayerLoop.Run(11f);
        Assert.True(m_Health.Dead);
        Assert.False(m_Vitals.enabled);
        Assert.False(On<Starving>());
    }

    [Fact]
    public void DehydrationTurnsItselfOffAtDeath()
    {
        Survivor();
        // One health point is enough for Dehidrated to kill within 6 s and then switch itself off
        // along with the vitals.
        m_Health.CurrentHealth = 1f;
        m_Vitals.ReduceWater(100);
        PlayerLoop.Run(6f);
        Assert.True(m_Health.Dead);
        Assert.False(m_Vitals.enabled);
        Assert.False(On<Dehidrated>());
    }

    [Fact]
    public void RawMeatPoisonsForTwentySeconds()
    {
        Survivor();
        PlayerLoop.Run(1f);
        // Eating happens after a one-second run, so the 20 s poison window is measured from this
        // call.
        m_Vitals.eatrawmeat(5);
        Assert.Equal("You ate Raw Meat Your Stomach Growls, + 5 Food", m_Canvas.MsgText.text);
        PlayerLoop.Run(19.9f);
        Assert.True(On<poisioned>());
        // Just before the window ends, poison has cost 40 health, from 100 to 60. FartAudio starts
        // only once the poison turns off, and 6 s later health still holds at 60.
        Assert.Equal(60f, m_Health.CurrentHealth);
        Assert.False(m_Vitals.FartAudio.GetComponent<AudioSource>().isPlaying);

        PlayerLoop.Run(0.2f);
        Assert.False(On<poisioned>());
        Assert.True(m_Vitals.FartAudio.GetComponent<AudioSource>().isPlaying);
        PlayerLoop.Run(6f);
        Assert.Equal(60f, m_Health.CurrentHealth);
    }

    [Fact]
    public void FreezingUnshelteredInTheColdTurnsOnTheDegeneratorUntilWarmingUp()
    {
        Survivor(weather: 8);
        m_Weather.startTime = 8f + 57.5f / 60f; // sheltered at minute 58 too
        PlayerLoop.Run(1f);
        // Sheltered, damageplayer leaves the degenerator off. Unsheltered, it turns it on, and 6 s
        // cost 20 health. After Warmingup, a further 6 s cost nothing.
        m_Vitals.inshelter();
        m_Vitals.damageplayer();
        Assert.False(On<vp_Degenerator>());

        m_Vitals.notinshelter();
        m_Vitals.damageplayer();
        Assert.True(On<vp_Degenerator>());
        PlayerLoop.Run(6f);
        Assert.Equal(80f, m_Health.CurrentHealth);

        m_Player.GetComponent<PlayerHealth1>().Warmingup();
        PlayerLoop.Run(6f);
        Assert.Equal(80f, m_Health.CurrentHealth);
    }

    [Fact]
    public void FreezingFlagHurtsOnlyAtFiftyDegreesOrLess()
    {
        Survivor(weather: 0);
        m_Weather.startTime = 8f + 58.5f / 60f; // the hourly check at minute 58 calls it in any weather
        PlayerLoop.Tick(0.02f);
        // Weather 0 is 72°F, above the 50° limit, so damageplayer sets the freezing flag but the
        // degenerator stays off.
        m_Vitals.damageplayer();
        Assert.True(m_Player.GetComponent<PlayerHealth1>().freezing);
        Assert.False(On<vp_Degenerator>());
    }

    [Fact]
    public void DegeneratorKillsAndThenTurnsItselfOff()
    {
        Survivor(weather: 8);
        PlayerLoop.Run(1f);
        m_Health.CurrentHealth = 10f;
        // Hitplayer at 10 health kills within 0.1 s. Death disables the vitals, and the
        // degenerator switches itself off.
        m_Player.GetComponent<PlayerHealth1>().Hitplayer();
        PlayerLoop.Run(0.1f);
        Assert.True(m_Health.Dead);
        Assert.False(m_Vitals.enabled);
        Assert.False(On<vp_Degenerator>());
    }

    [Fact]
    public void ATrapHurtsEachSecondAndTurnsItselfOffAtDeath()
    {
        Survivor();
        PlayerLoop.Run(1f);
        m_Health.CurrentHealth = 30f;
        TrapDamagePlayer trap = Harm<TrapDamagePlayer>();
        // Harm leaves the trap disabled, so enabling it here starts its damage; all 30 health must
        // be gone within 2.5 s, after which the trap disables itself.
        trap.enabled = true;
        PlayerLoop.Run(2.5f);
        Assert.True(m_Health.Dead);
        Assert.False(trap.enabled);
    }

    // ------------------------------------------------------------------ 3. eating and drinking

    [Fact]
    public void WalkingIntoTheAppleGivesFifteenFoodAndFiveHealth()
    {
        Survivor();
        Make<Animator>("Player", m_Player.transform);
        m_Vitals.ReduceFood(50);
        m_Health.CurrentHealth = 50f;
        // The apple's message goes to this manager's MsgText and image, not to the game canvas, so
        // the test checks those.
        PlayerMsgManager msgs = Make<PlayerMsgManager>("MiniMapCircle");
        msgs.gameObject.AddComponent<AudioSource>();
        msgs.PlayerMessages = Make<Image>("PlayerMessages", msgs.transform).gameObject;
        msgs.MsgText = Label("MsgText", msgs.PlayerMessages.transform);
        Wire(msgs);
        EatFishtrigger apple = Volume<EatFishtrigger>("Apple");
        apple.gameObject.AddComponent<AudioSource>();
        apple.apple = apple.gameObject;
        PlayerLoop.Tick(0.02f);

        Walk("Apple", true);
        PlayerLoop.Tick(0.02f);
        // Food 50 + 15 = 65 and health 50 + 5 = 55. The message image is shown at once and is off
        // again 7.1 s later.
        Assert.Equal(55f, m_Health.CurrentHealth);
        Assert.Equal("65", Bar("Food"));
        Assert.Equal("Eaten Apple  Food+15 Health+5", msgs.MsgText.text);
        Assert.True(apple.GetComponent<AudioSource>().isPlaying);
        Assert.True(msgs.PlayerMessages.GetComponent<Image>().enabled);

        PlayerLoop.Run(7.1f);
        Assert.False(msgs.PlayerMessages.GetComponent<Image>().enabled);
    }

    [Fact]
    public void TenBerriesHideTheBushForFiveMinutesEachTime()
    {
        Survivor();
        // Food and Water both start at 80, and a press away from any bush must leave Food at 80.
        m_Vitals.ReduceFood(20);
        m_Vitals.ReduceWater(20);
        EatBerryTrigger eat = Volume<EatBerryTrigger>("EatBerryBush");
        BerryBushTrigger bush = Volume<BerryBushTrigger>("BerryBushArea");
        eat.BerryBush = bush.gameObject;
        bush.EatBerryBush = eat.gameObject;
        bush.BerryBushes = Make("BerryBushes");
        PlayerLoop.Tick(0.02f);

        Press(KeyCode.E);
        Assert.Equal("80", Bar("Food"));
        Walk("BerryBushArea", true);
        Walk("EatBerryBush", true);
        Assert.Equal("Press Hand Button To Eat Berrys", m_Canvas.MsgText.text);
        Press(KeyCode.E);
        // Each bite adds 1 Food and 1 Water: 80 becomes 81.
        Assert.Equal("81", Bar("Food"));
        Assert.Equal("81", Bar("Water"));
        Assert.Equal("You ate Some Berrys, + 1 Food + 1 Water", m_Canvas.MsgText.text);

        // Nine more bites make ten, bringing Food to 90. The tenth hides the bushes and disables
        // the eat trigger, so re-entering and pressing leaves Food at 90.
        for (int i = 0; i < 9; i++)
            Press(KeyCode.E);
        Assert.False(bush.BerryBushes.activeSelf);
        Assert.False(eat.enabled);
        Walk("BerryBushArea", false);
        Walk("BerryBushArea", true);
        Walk("EatBerryBush", true);
        Press(KeyCode.E);
        Assert.Equal("90", Bar("Food"));
        // The bushes come back between 299 s and 300.5 s, five minutes after the tenth bite.
        // Another ten bites hide them again.
        PlayerLoop.Run(299f);
        Assert.False(bush.BerryBushes.activeSelf);
        PlayerLoop.Run(1.5f);
        Assert.True(bush.BerryBushes.activeSelf);

        Walk("BerryBushArea", true);
        Walk("EatBerryBush", true);
        for (int i = 0; i < 10; i++)
            Press(KeyCode.E);
        Assert.False(bush.BerryBushes.activeSelf);
    }

    [Fact]
    public void FreshWaterKeyDrinksOnlyInsideTheWater()
    {
        Survivor();
        m_Vitals.ReduceWater(90);
        Text help = Label("HelpText");
        Image hand = Make<Image>("HandWater");
        hand.enabled = false;
        Volume<DrinkWaterTrigger>("Lake");
        PlayerLoop.Tick(0.02f);

        // Outside the lake, pressing E leaves Water at 10; only inside does the help text, hand
        // image and drink appear.
        Press(KeyCode.E);
        Assert.Equal("10", Bar("Water"));
        Walk("Lake", true);
        Assert.Equal("Drink Fresh Water ?", help.text);
        Assert.True(hand.enabled);
        Press(KeyCode.E);
        Assert.Equal(100f, m_Vitals.water);
        Assert.Equal("You Drink Fresh Water, + 50 Water", m_Canvas.MsgText.text);

        // Leaving the water empties the help text and hides the hand image again.
        Walk("Lake", false);
        Assert.Equal("", help.text);
        Assert.False(hand.enabled);
    }

    [Fact]
    public void SeaWaterGivesFiveWaterAndPoisonsForTenSeconds()
    {
        Survivor();
        m_Vitals.ReduceWater(50);
        Text help = Label("HelpText");
        Make<Image>("HandWater");
        Volume<DrinkSeaWaterTrigger>("Sea");
        PlayerLoop.Run(1f);

        // Water 50 + 5 = 55, and the sea also poisons; 10 s of poison cost 20 health, ending at
        // 80.
        Walk("Sea", true);
        Assert.Equal("Drink Dirty Water ?", help.text);
        Press(KeyCode.E);
        Assert.Equal("55", Bar("Water"));
        Assert.Equal("You Drink Dirty Water and Feel Sick, + 5 Water", m_Canvas.MsgText.text);
        Assert.True(On<poisioned>());
        PlayerLoop.Run(10f);
        Assert.False(On<poisioned>());
        Assert.Equal(80f, m_Health.CurrentHealth);
    }

    [Fact]
    public void DirtyWaterTakesWater()
    {
        Survivor();
        // drinkdirtywater takes 25 from full Water, leaving 75, and turns on poison.
        m_Vitals.drinkdirtywater(25);
        Assert.Equal("75", Bar("Water"));
        Assert.True(On<poisioned>());
    }

    // ------------------------------------------------------------------ 4. shelter, fire and water

    [Fact]
    public void ShelterKeepsTheStormOffAndHidesTheWeather()
    {
        // Weather 6 is a thunderstorm. Outside, Dryness falls 15 in 10 s, 1.5 per second. In
        // shelter it rises 1 in 10 s and playerWeather is hidden. After leaving, it falls 6 in 4
        // s.
        Survivor(weather: 6);
        Volume<ShelterTrigger>("Shelter");
        PlayerLoop.Run(10f);
        Assert.Equal("85", Bar("Dryness"));

        Walk("Shelter", true);
        Assert.False(m_Vitals.playerWeather.activeSelf);
        PlayerLoop.Run(10f);
        Assert.Equal("86", Bar("Dryness"));

        Walk("Shelter", false);
        Assert.True(m_Vitals.playerWeather.activeSelf);
        PlayerLoop.Run(4f);
        Assert.Equal("80", Bar("Dryness"));
    }

    [Fact]
    public void CampFireWarmsThePlayerStandingByIt()
    {
        // Light snow: Warmth falls 100 to 70 in 20 s, 1.5 per second. By the fire it gains 15 in
        // 10 s, and after leaving it loses 15 in 10 s.
        Survivor(weather: 7);
        Volume<PlayerVitalsFire>("CampFire");
        PlayerLoop.Run(20f);
        Assert.Equal("70", Bar("Warmth"));

        Walk("CampFire", true);
        PlayerLoop.Run(10f);
        Assert.Equal("85", Bar("Warmth"));

        Walk("CampFire", false);
        PlayerLoop.Run(10f);
        Assert.Equal("70", Bar("Warmth"));
    }

    [Fact]
    public void WaterSoaksAndChillsThePlayer()
    {
        Survivor();
        Volume<PlayerVitalsWater>("River").AdvancedPlayerMobile = m_Player;
        PlayerLoop.Tick(0.02f);

        // In the river, Dryness loses 34 and Warmth 5 over 10 s. After leaving, Dryness regains 13
        // in 5 s, from 66 to 79.
        Walk("River", true);
        PlayerLoop.Run(10f);
        Assert.Equal("66", Bar("Dryness"));
        Assert.Equal("95", Bar("Warmth"));

        Walk("River", false);
        PlayerLoop.Run(5f);
        Assert.Equal("79", Bar("Dryness"));
    }

    [Fact]
    public void AddWoodBurnsOnePlankForItsTimeAndWarmsThePlayerBesideIt()
    {
        Survivor(weather: 7);
        UI_Inventory inventory = Make<UI_Inventory>("Inventory");
        inventory.tag = "UltimateInv";
        // A single Plank, item 14, is all the wood there is; after one click CountItem(14) is 0.
        inventory.PickupItem(Object.Instantiate(Item("Plank", 14)));
        FirePlaceBurning fire = Volume<FirePlaceBurning>("FirePlace");
        // FireWoodLitTime of 10 s: the flames burn, warming from 70 to 82 over 8 s, and are out
        // with a Charcoal clone left by 10.1 s.
        fire.FireWoodLitTime = 10f;
        fire.Charcoal = Prefab("Charcoal");
        fire.AddWoodButton = Button("AddWoodButton", null, fire.givewood).gameObject;
        fire.AddWoodButton.SetActive(false);
        fire.DontHaveWood = Make("DontHaveWood");
        fire.DontHaveWood.SetActive(false);
        Wire(fire).Flames.SetActive(false);
        PlayerLoop.Run(20f);
        Assert.Equal("70", Bar("Warmth"));

        // Staying in the volume shows the add-wood button; clicking it takes the plank and hides
        // the button.
        Stay("FirePlace");
        Assert.True(fire.AddWoodButton.activeSelf);
        Click("AddWoodButton");
        Assert.Equal(0, inventory.CountItem(14));
        Assert.False(fire.AddWoodButton.activeSelf);
        PlayerLoop.Tick(0.02f);
        Stay("FirePlace");
        Assert.True(fire.Flames.activeSelf);
        PlayerLoop.Run(8f);
        Assert.Equal("82", Bar("Warmth"));

        PlayerLoop.Run(2.1f);
        Assert.False(fire.Flames.activeSelf);
        Assert.NotNull(GameObject.Find("Charcoal(Clone)"));
        Stay("FirePlace");
        // With no plank left, a click shows DontHaveWood, and the next Stay no longer shows the
        // button.
        Click("AddWoodButton");
        Assert.True(fire.DontHaveWood.activeSelf);
        Stay("FirePlace");
        Assert.False(fire.AddWoodButton.activeSelf);

        // Walking out hides DontHaveWood and clears isAtFire.
        Walk("FirePlace", false);
        Assert.False(fire.DontHaveWood.activeSelf);
        Assert.False(m_Vitals.isAtFire);
    }

    // ------------------------------------------------------------------ 5. sleep and sitting

    /// <summary>The camera, the touch controls, the weapon checker and the player's UFPS parts.</summary>
    GameObject Furniture()
    {
        Make("FPSCamera").tag = "MainCamera";
        GameObject controls = Make("CF2UFPSRig");
        controls.tag = "PlayerControls";
        Make("TouchControls", controls.transform);
        Wire(m_Canvas.gameObject.AddComponent<WeaponsToolsChecker>());
        m_Player.AddComponent<vp_SimpleHUD>();
        m_Player.AddComponent<vp_PlayerFootFXHandler>();
        m_Player.AddComponent<UFPSControlFreak2Input>();
        // Returns the rig's first child, the TouchControls object, which sitting or lying down
        // hides and leaving shows again.
        return controls.transform.GetChild(0).gameObject;
    }

    [Fact]
    public void RestingInBedWhileTiredMovesTheClockOnAndEndsTiredness()
    {
        Survivor();
        GameObject touch = Furniture();
        EnterBed bed = Volume<EnterBed>("Bed");
        bed.TimeSlider = Make<Slider>("TimeSlider");
        // A 0-24 slider with one hour added per step.
        bed.TimeSlider.maxValue = 24f;
        bed.TimeToAdd = 1f;
        Hide(Wire(bed).FurnitureCanvas, bed.FurnitureEnter, bed.FurnitureExit, bed.inBedplayer, bed.Restbutton, bed.Asleep);
        PlayerLoop.Tick(0.02f);

        Walk("Bed", true);
        Assert.True(bed.FurnitureEnter.activeSelf);
        bed.EnterFurniture();
        Assert.False(m_Player.GetComponent<vp_FPController>().enabled);
        Assert.False(touch.activeSelf);
        Assert.True(bed.inBedplayer.activeSelf);
        PlayerLoop.Tick(0.02f);
        Assert.False(bed.Restbutton.activeSelf);

        // The rest button appears only once the player is tired.
        m_Vitals.Tired();
        PlayerLoop.Tick(0.02f);
        Assert.True(bed.Restbutton.activeSelf);
        bed.RestPlayer();
        Assert.True(m_Vitals.clock.GetComponent<UniStorm_Clock_C>().sleeping);
        // The sleep timer starts at 6 and has counted down to 0 by 18.1 s; resting also clears
        // NeedsSleep and its warning.
        Assert.Equal("6", bed.sleeptimer.text);
        PlayerLoop.Run(18.1f);
        Assert.Equal("0", bed.sleeptimer.text);
        // Seven steps of an hour reach the slider; the last two come as resting ends, after the
        // slider last set the clock, so the clock keeps five.
        Assert.Equal(13, m_Weather.hourCounter);
        Assert.False(m_Vitals.NeedsSleep);
        Assert.False(m_Vitals.SleepWarningMsg.activeSelf);
        Assert.False(bed.Restbutton.activeSelf);
        Assert.True(bed.FurnitureExit.activeSelf);

        bed.ExitFurniture();
        Assert.True(m_Player.GetComponent<vp_FPController>().enabled);
        Assert.True(m_Player.GetComponent<UFPSControlFreak2Input>().enabled);
        Assert.True(touch.activeSelf);
        // Getting out of bed also clears isSheltered.
        Assert.False(m_Vitals.isSheltered);
    }

    [Fact]
    public void SixteenHoursAwakeMakeThePlayerTired()
    {
        Survivor();
        // NeedsSleep flips between 955 s and 965 s, so sixteen game hours take about 960 s,
        // roughly a minute per hour.
        PlayerLoop.Run(955f);
        Assert.False(m_Vitals.NeedsSleep);
        PlayerLoop.Run(10f);
        Assert.True(m_Vitals.NeedsSleep);
        Assert.True(m_Vitals.SleepWarningMsg.activeSelf);
    }

    [Fact]
    public void ChairSeatsThePlayerAndGivesTheControlsBack()
    {
        Survivor();
        GameObject touch = Furniture();
        EnterChair chair = Wire(Volume<EnterChair>("Chair"));
        Hide(chair.FurnitureCanvas, chair.FurnitureEnter, chair.FurnitureExit, chair.SitDownPlayer);
        PlayerLoop.Tick(0.02f);

        Walk("Chair", true);
        Assert.True(chair.FurnitureEnter.activeSelf);
        // Sitting turns off the input and touch controls and switches to cam1; ExitFurniture
        // reverses each of these.
        chair.EnterFurniture();
        Assert.True(chair.SitDownPlayer.activeSelf);
        Assert.False(m_Player.GetComponent<UFPSControlFreak2Input>().enabled);
        Assert.False(touch.activeSelf);
        Assert.True(chair.cam1.activeSelf);

        chair.ExitFurniture();
        Assert.False(chair.SitDownPlayer.activeSelf);
        Assert.True(m_Player.GetComponent<vp_FPController>().enabled);
        Assert.True(touch.activeSelf);
        Assert.False(chair.cam1.activeSelf);
    }

    // ------------------------------------------------------------------ 6. swimming and under water

    /// <summary>A water check with its surface at height 0 and the player's camera above it.</summary>
    T Water<T>(string name) where T : MonoBehaviour
    {
        T water = Make<T>(name);
        // Reuses an existing FPSCamera, such as one Furniture made. The camera is placed 1 above
        // the surface at height 0; tests move it to -1 to dive.
        GameObject camera = GameObject.Find("FPSCamera") ?? Make("FPSCamera");
        camera.transform.position = new Vector3(0f, 1f, 0f);
        GameObject surface = Make<MeshRenderer>(name + "Surface").gameObject;
        surface.AddComponent<AudioSource>();
        GameObject pickup = Make<Rigidbody>("Pickup").gameObject;
        pickup.transform.position = new Vector3(0f, 5f, 0f);
        Dictionary<string, Object> set = new Dictionary<string, Object>
        {
            { "AdvancedPlayerMobile", m_Player }, { "FPSCamera", camera }, { "AboveWaterSurface", surface },
            { "pickup", pickup }, { "AirBar", Make<Image>("AirBar").gameObject },
            { "SimpleStatusBar", Make<Image>("SimpleStatusBar").gameObject }, { "AirTxt", Label("AirTxt").gameObject },
        };
        foreach (KeyValuePair<string, Object> field in set)
            typeof(T).GetField(field.Key)?.SetValue(water, field.Value);
        return Wire(water);
    }

    [Fact]
    public void DivingInFreshWaterShowsTheAirBarAndRunsOutOfAir()
    {
        Survivor();
        CheckIfUnderWater water = Water<CheckIfUnderWater>("FreshWater");
        PlayerLoop.Tick(0.02f);
        Assert.False(water.AirBar.GetComponent<Image>().enabled);

        water.playerinwater = true;
        water.FPSCamera.transform.position = new Vector3(0f, -1f, 0f);
        // Under water, air falls 3.5 per second, 100 to 65 in 10 s. It runs out just before 29 s,
        // turning on Drowning, and 3 s more cost 4 health.
        PlayerLoop.Run(10f);
        Assert.True(water.AirBar.GetComponent<Image>().enabled);
        Assert.True(water.UnderWaterFog.activeSelf);
        Assert.True(water.UnderWaterAudio.activeSelf);
        Assert.False(water.Ambiance.activeSelf);
        Assert.Equal("65", Bar("air"));
        PlayerLoop.Run(19f);
        Assert.True(On<Drowning>());
        Assert.True(m_Vitals.DrowningWarningMsg.activeSelf);
        PlayerLoop.Run(3f);
        Assert.Equal(96f, m_Health.CurrentHealth);

        water.playerinwater = false;
        water.FPSCamera.transform.position = new Vector3(0f, 1f, 0f);
        // Surfacing for 0.2 s hides the air bar, brings the ambiance back and ends Drowning and
        // its warning.
        PlayerLoop.Run(0.2f);
        Assert.False(water.AirBar.GetComponent<Image>().enabled);
        Assert.True(water.Ambiance.activeSelf);
        Assert.False(On<Drowning>());
        Assert.False(m_Vitals.DrowningWarningMsg.activeSelf);
    }

    [Fact]
    public void DivingInTheOceanSwapsTheWaterAndTellsTheVitals()
    {
        Survivor();
        CheckIfUnderWaterOcean ocean = Water<CheckIfUnderWaterOcean>("Ocean");
        PlayerLoop.Tick(0.02f);
        Assert.True(ocean.NewWaterAbove.activeSelf);

        ocean.playerinwater = true;
        ocean.FPSCamera.transform.position = new Vector3(0f, -1f, 0f);
        // Two seconds under at 3.5 per second leave 93 air, and the above-water object is swapped
        // for the under-water one.
        PlayerLoop.Run(2f);
        Assert.True(ocean.NewWaterUnder.activeSelf);
        Assert.False(ocean.NewWaterAbove.activeSelf);
        Assert.True(ocean.AirBar.GetComponent<Image>().enabled);
        Assert.Equal("93", Bar("air"));

        ocean.playerinwater = false;
        ocean.FPSCamera.transform.position = new Vector3(0f, 1f, 0f);
        PlayerLoop.Tick(0.02f);
        Assert.False(ocean.NewWaterUnder.activeSelf);
        Assert.True(ocean.NewWaterAbove.activeSelf);
        // Surfacing swaps the water objects back and clears the vitals' underwater flag.
        Assert.False(m_Vitals.underwater);
    }

    [Fact]
    public void DivingInTheStartsSeaShowsTheAirBarAndTheAirGoesDown()
    {
        Scenes.Build("HuntingForrest");
        Click("StartButton");
        PlayerLoop.Run(1f);
        // This position is under the built scene's sea; 2 s there give the same 93 air as the
        // hand-built ocean test.
        Scenes.Game.Player.transform.position = new Vector3(-300f, -1.5f, -300f);
        PlayerLoop.Run(2f);
        Assert.True(GameObject.Find("airFill").GetComponent<Image>().enabled);
        Assert.Equal("93", GameObject.Find("air").GetComponent<Text>().text);

        Scenes.Game.Player.transform.position = new Vector3(-300f, 1f, -300f);
        PlayerLoop.Run(0.1f);
        Assert.False(GameObject.Find("airFill").GetComponent<Image>().enabled);
    }

    [Fact]
    public void LakeZoneSwapsTheOceanSwimmingForTheFreshWaterOnes()
    {
        Survivor();
        CheckIfUnderWaterOcean ocean = Water<CheckIfUnderWaterOcean>("Ocean");
        SwimTriggerOcean oceanSwim = ocean.gameObject.AddComponent<SwimTriggerOcean>();
        CheckIfUnderWater fresh = Water<CheckIfUnderWater>("FreshWater");
        vp_SwimmingTrigger freshSwim = fresh.gameObject.AddComponent<vp_SwimmingTrigger>();
        ActivateOcean lake = Volume<ActivateOcean>("LakeZone");
        lake.WaterTriggerOcean = ocean.gameObject;
        lake.WaterTrigger = fresh.gameObject;
        PlayerLoop.Tick(0.02f);
        // Outside the lake zone the ocean components run and the fresh-water ones are off; inside,
        // the zone swaps them, and leaving swaps them back.
        Assert.True(ocean.enabled && oceanSwim.enabled);
        Assert.False(fresh.enabled || freshSwim.enabled);

        Walk("LakeZone", true);
        Assert.False(ocean.enabled || oceanSwim.enabled);
        Assert.True(fresh.enabled && freshSwim.enabled);

        Walk("LakeZone", false);
        Assert.True(ocean.enabled && oceanSwim.enabled);
        Assert.False(fresh.enabled || freshSwim.enabled);
    }

    [Fact]
    public void SwimmingArmsStrokeOnlyWhileThePlayerMoves()
    {
        PlaySwimAnimation swim = Make<PlaySwimAnimation>("Swimmer");
        Animation arms = Make<Animation>("SwimmingArms");
        swim.SwimmingArms = arms.gameObject;
        PlayerLoop.Tick(0.02f);

        swim.transform.position = new Vector3(0f, 0f, 1f);
        // A frame with movement plays Swimanim at half speed; the next frame, with no movement,
        // stops it.
        PlayerLoop.Tick(0.02f);
        Assert.Equal("Swimanim", arms.playing);
        Assert.Equal(0.5f, arms["Swimanim"].speed);
        PlayerLoop.Tick(0.02f);
        Assert.Null(arms.playing);
    }

    [Fact]
    public void LadderLetsThePlayerClimbAndLeavingRestoresTheFall()
    {
        GameObject player = Make("AdvancedPlayerMobile");
        player.tag = "Player";
        player.AddComponent<CharacterController>();
        vp_FPController controller = player.AddComponent<vp_FPController>();
        Volume<SimpleClimbLadder>("Ladder");
        PlayerLoop.Tick(0.02f);

        // On the ladder, free-fly is on and gravity is 0; leaving sets gravity to 0.2 and the
        // slope limit to 45.
        Walk("Ladder", true);
        Assert.True(controller.MotorFreeFly);
        Assert.Equal(0f, controller.PhysicsGravityModifier);
        Walk("Ladder", false);
        Assert.False(controller.MotorFreeFly);
        Assert.Equal(0.2f, controller.PhysicsGravityModifier);
        Assert.Equal(45f, controller.PhysicsSlopeSlideLimit);
    }

    // ------------------------------------------------------------------ 7. running

    [Fact]
    public void HoldingRunDrainsStaminaAndRestRefillsIt()
    {
        Survivor();
        Make<CheckStamina>("StaminaCheck").AdvancedPlayerMobile = m_Player;
        Input.SetButton("Run", true);
        // Running 10 s drains Stamina 100 to 85, 1.5 per second; after release, 2 s refill 11, to
        // 96.
        PlayerLoop.Run(10f);
        Assert.Equal("85", Bar("Stamina"));

        Input.SetButton("Run", false);
        PlayerLoop.Run(2f);
        Assert.Equal("96", Bar("Stamina"));
    }

    [Fact]
    public void RunningTiredEmptiesStaminaAndThenCostsFoodAndWater()
    {
        Survivor();
        Make<CheckStamina>("StaminaCheck").AdvancedPlayerMobile = m_Player;
        m_Vitals.Tired();
        // Running while tired for 30 s empties Stamina, sets acceleration to 0.16 and then costs 4
        // Food and 8 Water. Heavy breathing stops within a second of release.
        Input.SetButton("Run", true);
        PlayerLoop.Run(30f);
        Assert.Equal(0.16f, m_Vitals.ChangePlayerSpeeds.MotorAcceleration);
        Assert.Equal("0", Bar("Stamina"));
        Assert.Equal("96", Bar("Food"));
        Assert.Equal("92", Bar("Water"));
        Assert.True(m_Vitals.HeavyBreathingAudio.activeSelf);

        Input.SetButton("Run", false);
        PlayerLoop.Run(1f);
        Assert.False(m_Vitals.HeavyBreathingAudio.activeSelf);
    }

    // ------------------------------------------------------------------ 8. death and survival time

    [Fact]
    public void DeathOfThirstShowsAndSavesTheTimeSurvived()
    {
        Survivor();
        SurvivalTime survival = Wire(Make<SurvivalTime>("SurvivalTime"));
        survival.DeathScreen.SetActive(false);
        m_Vitals.ReduceWater(100);
        // With no water, the player is still alive at 100 s and dead by 120 s; the death screen
        // then shows 00h:01m and timer holds between 100 and 110.
        PlayerLoop.Run(100f);
        Assert.False(survival.DeathScreen.activeSelf);

        PlayerLoop.Run(20f);
        Assert.True(m_Health.Dead);
        Assert.True(survival.DeathScreen.activeSelf);
        Assert.Equal("00h:01m", survival.BestSurvivalTimeText.text);
        Assert.InRange(PlayerPrefs.GetFloat("timer"), 100f, 110f);
    }

    [Fact]
    public void AGameSavedInTheTruckAndContinuedCountsTheSurvivalTime()
    {
        Scenes.Build("HuntingForrest");
        // OwnsTruck lets the player enter the truck. Saving inside it and continuing from the menu
        // must log no exception, bring the player back tagged Truck, and count the 2 s run as
        // survival time.
        PlayerPrefs.SetInt("OwnsTruck", 1);
        Click("StartButton");
        PlayerLoop.Run(1f);
        Scenes.Game.Player.transform.position = GameObject.Find("Pickup").transform.position;
        Walk("EnterTrigger", true);
        Click("EnterTruckBtn");
        PlayerLoop.Run(1f);
        Click("SaveButton");

        PlayerPrefs.SetInt("isgameloadedfrommenu", 1);
        Scenes.Build("1_MainScene");
        string printed = Printed(() => PlayerLoop.Run(2f));
        Assert.DoesNotContain("Exception", printed);
        Assert.Equal("Truck", Scenes.Game.Player.tag);
        Assert.InRange(GameObject.Find("SurvivalTime").GetComponent<SurvivalTime>().timer, 1.9f, 2.1f);
    }

    [Fact]
    public void ComingUpInsideTheStartsLakeHidesTheAirBarAndGivesTheAirBack()
    {
        Scenes.Build("HuntingForrest");
        Click("StartButton");
        PlayerLoop.Run(1f);
        // Entering LakeZone and LakeWater switches to the fresh-water checks. 8 s at -1.5 show the
        // air bar, and 3 s back at 1.2 hide it and refill air to 100.
        Walk("LakeZone", true);
        Walk("LakeWater", true);
        Scenes.Game.Player.transform.position = new Vector3(-80f, -1.5f, 60f);
        PlayerLoop.Run(8f);
        Assert.True(GameObject.Find("airFill").GetComponent<Image>().enabled);

        Scenes.Game.Player.transform.position = new Vector3(-80f, 1.2f, 60f);
        PlayerLoop.Run(3f);
        Assert.False(GameObject.Find("airFill").GetComponent<Image>().enabled);
        Assert.Equal(100f, Scenes.Game.Player.GetComponent<PlayerVitalsExample>().air);
    }
}
