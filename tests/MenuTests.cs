using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>The menus, the loading screen, the start of play, pause and the settings.</summary>
public class MenuTests : GameTest
{
    static string Active
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    /// <summary>What the ad stand-ins print while the action runs.</summary>
    static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    static LevelManagerandRateGame Menu()
    {
        LevelManagerandRateGame menu = Make<LevelManagerandRateGame>("LevelManager");
        menu.HasSaved = Make<HasSavedaGameCheck>("HasSaved").gameObject;
        Wire(menu).PanelStart.SetActive(false);
        PlayerLoop.Tick(0.02f);
        return menu;
    }

    /// <summary>The player as the scene holds it: controls, HUD, vitals and the weather they read.</summary>
    static GameObject Player()
    {
        Make<UniStormMobileWeatherSystem_C>("UniStormSystemEditor");
        GameObject player = Make("AdvancedPlayerMobile");
        player.tag = "Player";
        player.AddComponent<CharacterController>().enabled = false;
        foreach (Type type in new[] { typeof(UFPSControlFreak2Input), typeof(vp_FPController), typeof(vp_SimpleHUD), typeof(vp_PlayerFootFXHandler), typeof(CheckStamina), typeof(AudioListener) })
            player.AddComponent(type);
        foreach (Type harm in new[] { typeof(Dehidrated), typeof(Starving), typeof(Freezing), typeof(Drowning) })
            ((Behaviour)player.AddComponent(harm)).enabled = false;
        PlayerVitalsExample vitals = player.AddComponent<PlayerVitalsExample>();
        vitals.AdvancedPlayerMobile = player;
        Wire(vitals);
        return player;
    }

    static PauseGame Pause(GameObject player)
    {
        Make<TransformEx>("DeadAnimals").tag = "DeadAnimals";
        PauseGame pause = Make<PauseGame>("PauseGame");
        pause.player = player;
        pause.HasSaved = Make<HasSavedaGameCheck>("HasSaved").gameObject;
        Wire(pause);
        pause.PauseMenuCanvas.SetActive(false);
        pause.LoadSceneDataCanvas.SetActive(false);
        PlayerLoop.Tick(0.02f);
        return pause;
    }

    static EnterAirPlane Ride()
    {
        EnterAirPlane ride = Make<EnterAirPlane>("IntroPlane");
        ride.AdvancedPlayerMobile = Player();
        ride.Clouds = Make<AudioSource>("Clouds").gameObject;
        Wire(ride).SkipPos.transform.position = new Vector3(40f, 2f, 80f);
        ride.stufftoenable[0].SetActive(false);
        PlayerLoop.Tick(0.02f);
        return ride;
    }

    [Fact]
    public void NewGameAsksFirstThenWipesThePrefsAndLoadsTheNewGameScene()
    {
        PlayerPrefs.SetInt("HasBackpack", 1);
        LevelManagerandRateGame menu = Menu();

        menu.NewGameWarning();
        Assert.True(menu.PanelStart.activeSelf);
        Assert.False(menu.stufftodisable[0].activeSelf);
        menu.CancelGame();
        Assert.False(menu.PanelStart.activeSelf);
        Assert.True(menu.stufftodisable[0].activeSelf);

        menu.loadGameLevel1();
        Assert.Equal("HuntingForrest", Active);
        Assert.False(PlayerPrefs.HasKey("HasBackpack"));
    }

    [Fact]
    public void ContinueMarksTheGameLoadedOnlyWhenASaveExists()
    {
        Menu().loadSavedGame();
        Assert.Equal("1_MainScene", Active);
        Assert.False(PlayerPrefs.HasKey("isgameloadedfrommenu"));

        Make<HasSavedaGameCheck>("HasSaved").saved();
        Menu().loadSavedGame();
        Assert.Equal(1, PlayerPrefs.GetInt("isgameloadedfrommenu"));

        PlayerPrefs.DeleteKey("isgameloadedfrommenu");
        Menu().HasSaved.GetComponent<HasSavedaGameCheck>().loadgame();
        Assert.Equal("LoadingScreen", Active);
        Assert.Equal(1, PlayerPrefs.GetInt("isgameloadedfrommenu"));
    }

    [Fact]
    public void ResetDeletesTheSavedPlayerAndTheSave()
    {
        SavePlayer player = Make<SavePlayer>("AdvancedPlayerMobile");
        player.transform.position = new Vector3(120f, 3f, -40f);
        player.SavePosition();
        LevelManagerandRateGame menu = Menu();
        HasSavedaGameCheck check = menu.HasSaved.GetComponent<HasSavedaGameCheck>();
        check.saved();

        check.reset();
        Assert.Equal("LoadingScreen", Active);
        Assert.False(PlayerPrefs.HasKey("savedagame"));
        foreach (string axis in new[] { "X", "Y", "Z" })
            Assert.False(PlayerPrefs.HasKey("AdvancedPlayerMobile" + axis));

        PlayerPrefs.SetInt("PlayerInMine", 1);
        Menu().reset();
        Assert.False(PlayerPrefs.HasKey("PlayerInMine"));
    }

    [Fact]
    public void StatsMenuIsTwoScenesOnAndQuitEndsTheGame()
    {
        SceneManager.BuildSettings.AddRange(new[] { "LoadingScreen", "MainMenu", "1_MainScene", "StatsMenu" });
        SceneManager.LoadScene("MainMenu");
        Menu().loadStatsMenu();
        Assert.Equal("StatsMenu", Active);
        Menu().loadMainMenu();
        Assert.Equal("MainMenu", Active);

        Menu().QuitGame();
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void LoadingScreenBlinksFillsItsBarThenOpensTheMenu()
    {
        Text loading = Label("loadingText");
        UltimateStatusBar bar = Make<UltimateStatusBar>("LoadingBar");
        bar.statusName = "Interact";
        bar.statusText = Label("LoadingValue");
        Make<LoadingFlash>("LoadingFlash");

        Assert.Contains("banner shown", Printed(() => PlayerLoop.Tick(0.02f)));
        PlayerLoop.Run(1.1f);
        Assert.False(loading.enabled);
        Assert.Equal("1", bar.statusText.text);
        PlayerLoop.Run(1f);
        Assert.True(loading.enabled);
        Assert.Equal("2", bar.statusText.text);

        PlayerLoop.Run(13.5f);
        Assert.Equal("12", bar.statusText.text);
        Assert.NotEqual("MainMenu", Active);
        PlayerLoop.Run(1f);
        Assert.Equal("MainMenu", Active);
    }

    [Fact]
    public void WithAdsOffNeitherTheLoadingScreenNorThePauseShowsAnAd()
    {
        PlayerPrefs.SetInt("isShowAds", 1);
        Make<LoadingFlash>("LoadingFlash");
        string printed = Printed(() => Pause(Player()).Pause());
        Assert.DoesNotContain("banner", printed);
        Assert.DoesNotContain("interstitial", printed);
    }

    [Fact]
    public void EnableinvCountsDownBeforeThePlayerCanMove()
    {
        Enableinv enable = Make<Enableinv>("GameCanvas");
        enable.player = Make("AdvancedPlayerMobile");
        CharacterController controller = enable.player.AddComponent<CharacterController>();
        controller.enabled = false;
        Wire(enable).inv.SetActive(false);
        enable.txt.SetActive(false);
        PlayerLoop.Tick(0.02f);
        Assert.True(enable.inv.activeSelf);

        enable.startplayer();
        Assert.True(enable.txt.activeSelf);
        Assert.Equal("Starting in 5", enable.Starttxt.text);
        PlayerLoop.Run(4.1f);
        Assert.Equal("Starting in 1", enable.Starttxt.text);
        Assert.False(controller.enabled);
        PlayerLoop.Run(1f);
        Assert.True(controller.enabled);
        Assert.False(enable.txt.activeSelf);
    }

    [Fact]
    public void ThePlayerSpawnsAtTheSpawnPoint()
    {
        SpawnPlayer_Mobile spawn = Make<SpawnPlayer_Mobile>("PlayerSpawn");
        spawn.playerObject = Prefab("AdvancedPlayerMobile");
        spawn.transform.position = new Vector3(10f, 2f, 30f);
        spawn.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        PlayerLoop.Tick(0.02f);

        GameObject player = GameObject.Find("AdvancedPlayerMobile(Clone)");
        Assert.Equal(new Vector3(10f, 2f, 30f), player.transform.position);
        Assert.Equal(90f, player.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void ThePlaneRideHoldsThePlayerUntilExitPlane()
    {
        EnterAirPlane ride = Ride();
        GameObject player = ride.AdvancedPlayerMobile;
        Assert.False(player.GetComponent<vp_FPController>().enabled);
        Assert.False(player.GetComponent<UFPSControlFreak2Input>().enabled);
        Assert.False(ride.stufftodisable[0].activeSelf);
        Assert.True(ride.stufftoenable[0].activeSelf);
        ride.AirPlane.transform.position = new Vector3(0f, 300f, 500f);
        Assert.Equal(new Vector3(0f, 300f, 500f), player.transform.position);

        ride.ExitPlane();
        Assert.Null(player.transform.parent);
        Assert.True(player.GetComponent<vp_FPController>().enabled);
        Assert.True(player.GetComponent<vp_SimpleHUD>().enabled);
        Assert.True(ride.stufftodisable[0].activeSelf);
        PlayerLoop.Run(1.1f);
        Assert.True(player.GetComponent<UFPSControlFreak2Input>().enabled);
        Assert.False(ride.ExitPlaneBtn.activeSelf);
        Assert.True(ride.AirPlane.activeSelf);

        // The empty plane flies on to the end of its route.
        disableplane end = Make<disableplane>("RouteEnd");
        end.AirplaneObj = ride.AirPlane;
        ride.AirPlane.tag = "Airplane";
        PlayerLoop.Tick(0.02f);
        end.SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
        Assert.True(ride.AirPlane.activeSelf);
        end.SendMessage("OnTriggerEnter", ride.AirPlane.AddComponent<BoxCollider>());
        Assert.False(ride.AirPlane.activeSelf);
    }

    [Fact]
    public void SkipPutsThePlayerDownAtTheSkipPointAndTheIntroPlaneGoes()
    {
        EnterAirPlane ride = Ride();
        GameObject player = ride.AdvancedPlayerMobile;

        ride.ExitPlaneSkip();
        Assert.Equal(new Vector3(40f, 2f, 80f), player.transform.position);
        Assert.True(player.GetComponent<CheckStamina>().enabled);
        Assert.True(ride.AirPlane.activeSelf);
        PlayerLoop.Run(1.1f);
        Assert.True(player.GetComponent<UFPSControlFreak2Input>().enabled);
        Assert.False(ride.AirPlane.activeSelf);
        Assert.False(ride.SkipBtn.activeSelf);
        Assert.False(ride.Clouds.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void PauseStopsTimeAndSoundAndHidesTheHudUntilUnPause()
    {
        GameObject player = Player();
        PauseGame pause = Pause(player);
        Assert.True(player.GetComponent<CharacterController>().enabled);
        GameObject corpse = Make("DeadDeer", GameObject.Find("DeadAnimals").transform);

        pause.Pause();
        PlayerLoop.Tick(0.02f);
        float paused = Time.time;
        PlayerLoop.Run(1f);
        Assert.Equal(paused, Time.time);
        Assert.True(AudioListener.pause);
        Assert.False(player.GetComponent<vp_SimpleHUD>().enabled);
        Assert.False(pause.pause.activeSelf);
        Assert.True(pause.PauseMenuCanvas.activeSelf);
        Assert.False(pause.stufftodisable[0].activeSelf);
        Assert.True(corpse == null);

        pause.UnPause();
        PlayerLoop.Run(1f);
        Assert.True(Time.time > paused + 0.9f);
        Assert.False(AudioListener.pause);
        Assert.True(player.GetComponent<vp_SimpleHUD>().enabled);
        Assert.True(pause.pause.activeSelf);
        Assert.False(pause.PauseMenuCanvas.activeSelf);
        Assert.True(pause.stufftodisable[0].activeSelf);
    }

    [Fact]
    public void ThePauseMenuLeavesForTheMenusWithTimeAndSoundBack()
    {
        PlayerPrefs.SetInt("HasBackpack", 1);
        PauseGame pause = Pause(Player());
        pause.Pause();
        pause.loadGameLevel1();
        Assert.Equal("HuntingForrest", Active);
        Assert.False(PlayerPrefs.HasKey("HasBackpack"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);

        pause = Pause(Player());
        pause.Pause();
        pause.loadSavedGame();
        Assert.Equal("LoadingScreen", Active);
        Assert.False(PlayerPrefs.HasKey("isgameloadedfrommenu"));
        Assert.False(AudioListener.pause);

        pause = Pause(Player());
        pause.HasSaved.GetComponent<HasSavedaGameCheck>().saved();
        pause.loadSavedGame();
        Assert.Equal(1, PlayerPrefs.GetInt("isgameloadedfrommenu"));

        pause = Pause(Player());
        pause.Pause();
        pause.loadMainMenu();
        Assert.Equal("1_MainScene", Active);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void PausedShowBannerHoldsTimeWithTheBannerShown()
    {
        PausedShowBanner banner = Make<PausedShowBanner>("PauseButton");
        PlayerLoop.Tick(0.02f);

        string printed = Printed(banner.Pause);
        Assert.Contains("banner shown", printed);
        Assert.Contains("interstitial shown", printed);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0f, Time.timeScale);

        Assert.Contains("banner hidden", Printed(banner.UnPause));
        PlayerLoop.Tick(0.02f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AirdropInfoHoldsTimeWhileItIsOpen()
    {
        AirdropInfoMsg info = Wire(Make<AirdropInfoMsg>("AirdropInfoMsg"));
        info.Airdropinfo.SetActive(false);
        PlayerLoop.Tick(0.02f);

        info.showairdropinfo();
        PlayerLoop.Tick(0.02f);
        Assert.True(info.Airdropinfo.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        info.hideairdropinfo();
        PlayerLoop.Tick(0.02f);
        Assert.False(info.Airdropinfo.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SensitivitySlidersSetTheLookAndAreKeptForTheNextStart()
    {
        UFPSControlFreak2Input look = Settings();
        MouseSensitivity settings = Object.FindObjectOfType<MouseSensitivity>();
        Assert.Equal(2.85f, settings.hSlider.value);
        Assert.Equal(new Vector2(2.85f, 2.85f), look.MouseLookSensitivity);

        settings.hSlider.value = 6f;
        settings.zSlider.value = 4f;
        PlayerLoop.Tick(0.02f);
        Assert.Equal(new Vector2(6f, 6f), look.MouseLookSensitivity);
        Assert.Equal(4f, look.GetComponent<ElredorSaveSystem>().sliderzoom);

        PlayerLoop.Reset();
        look = Settings();
        Assert.Equal(new Vector2(6f, 6f), look.MouseLookSensitivity);
        Assert.Equal(4f, Object.FindObjectOfType<MouseSensitivity>().zSlider.value);
    }

    static UFPSControlFreak2Input Settings()
    {
        GameObject player = Make("AdvancedPlayerMobile");
        player.AddComponent<ElredorSaveSystem>();
        UFPSControlFreak2Input look = player.AddComponent<UFPSControlFreak2Input>();
        MouseSensitivity settings = Make<MouseSensitivity>("Settings");
        settings.AdvancedPlayerMobile = player;
        settings.hSlider = Make<Slider>("LookSlider");
        settings.zSlider = Make<Slider>("ZoomSlider");
        settings.hSlider.maxValue = settings.zSlider.maxValue = 10f;
        PlayerLoop.Tick(0.02f);
        return look;
    }
}
