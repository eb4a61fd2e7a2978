/*
 * Exercises the ad, daily reward and rate, share and promote scripts. Each test builds objects
 * with Make, runs a first 0.02 s tick of PlayerLoop, then acts and reads back one of three things:
 * the text Printed captures, the PlayerPrefs the scripts write, or which objects are active. The
 * isShowAds pref is the switch the scripts share; per the assertions, 1 means the player removed
 * the ads and 0 means they show, and the no-ads buttons write it. Timed behaviour is pinned by
 * running the loop just short of each deadline and then just past it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObraNor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scene;

/// <summary>
/// The interstitials and banners, the daily reward popup, and the rate, share and
/// promote prompts.
/// </summary>
public class AdTests : GameTest
{

    /// <summary>
    /// Advances the loop by the given seconds and returns what was printed in that window, so an ad
    /// can be placed inside a time span.
    /// </summary>
    static string PrintedWhile(float seconds)
    {
        return Printed(() => PlayerLoop.Run(seconds));
    }

    // What a script prints as it starts, with the set-up the scene gives it.
    static string Started<T>(Action<T> setup = null) where T : Component
    {
        T script = Make<T>(typeof(T).Name);
        setup?.Invoke(script);
        return Printed(() => PlayerLoop.Tick(0.02f));
    }

    /// <summary>
    /// Starts inactive, so a test can tell that a script switched it on.
    /// </summary>
    static GameObject Hidden(string name)
    {
        GameObject go = Make(name);
        go.SetActive(false);
        return go;
    }

    // ---- Ads

    [Fact]
    public void TheNoAdsButtonsTurnTheAdsOffAndOnAgain()
    {
        TestNoAds buttons = Make<TestNoAds>("NoAdsButtons");
        ShowAdmobAd ad = Make<ShowAdmobAd>("AdButton");
        PlayerLoop.Tick(0.02f);

        // disableads stores 1 in isShowAds, which is the removed state. With that stored, the ad
        // button only hides the banner and shows no interstitial.
        string off = Printed(() => { buttons.disableads(); ad.showadmobAd(); });
        Assert.Equal(1, PlayerPrefs.GetInt("isShowAds"));
        Assert.Contains("AdsManager: banner hidden", off);
        Assert.DoesNotContain("interstitial shown", off);

        // showads stores 0 again, after which the same ad button shows both the banner and an
        // interstitial.
        string on = Printed(() => { buttons.showads(); ad.showadmobAd(); });
        Assert.Equal(0, PlayerPrefs.GetInt("isShowAds"));
        Assert.Contains("AdsManager: banner shown", on);
        Assert.Contains("AdsManager: interstitial shown", on);

        // Each direct button reaches its own network: the first two go to the two outside
        // networks, the third to AdsManager.
        Assert.Contains("AppLovin: interstitial shown", Printed(buttons.ShowApplovin));
        Assert.Contains("Chartboost: interstitial shown at Home Screen", Printed(buttons.ShowChartboost));
        Assert.Contains("AdsManager: interstitial shown", Printed(buttons.ShowAdmob));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TheStartUpAndPauseAdsShowUnlessThePlayerRemovedThem(bool removed)
    {
        // The pref is written before any of the scripts below is made, because each one reads it
        // as it starts.
        PlayerPrefs.SetInt("isShowAds", removed ? 1 : 0);
        Assert.Equal(!removed, Started<ShowChartBoostAdAtStartup>().Contains("Chartboost: interstitial shown"));
        Assert.Equal(!removed, Started<ShowChartboostAd>().Contains("Chartboost: interstitial shown"));

        // In both cases DisableObjectsOnStart hides objects tagged Enemy as it starts; only its
        // interstitial depends on the pref.
        GameObject wolf = Make("Wolf");
        wolf.tag = "Enemy";
        Assert.Equal(!removed, Started<DisableObjectsOnStart>().Contains("AdsManager: interstitial shown"));
        Assert.False(wolf.activeSelf);

        Make<TransformEx>("DeadAnimals").tag = "DeadAnimals";
        PauseGame pause = null;
        // The bin tagged DeadAnimals and the CharacterController on the wired player both exist
        // before PauseGame's first tick. vp_SimpleHUD is added only afterwards, ahead of Pause.
        string started = Started<PauseGame>(p => (pause = Wire(p)).player.AddComponent<CharacterController>());
        Assert.Equal(!removed, started.Contains("AdsManager: banner shown"));
        Assert.Equal(!removed, started.Contains("AdsManager: interstitial shown"));
        pause.player.AddComponent<vp_SimpleHUD>();
        Assert.Equal(!removed, Printed(pause.Pause).Contains("Chartboost: interstitial shown"));

        Label("loadingText");
        Assert.Equal(!removed, Started<LoadingFlash>().Contains("AdsManager: banner shown"));

        // With ads removed, the timer hides the banner and switches itself off. Otherwise it shows
        // the banner and stays enabled.
        string timer = Started<ShowVideoAdAfterTime>();
        Assert.Equal(!removed, timer.Contains("AdsManager: banner shown"));
        Assert.Equal(removed, timer.Contains("AdsManager: banner hidden"));
        Assert.Equal(!removed, GameObject.Find("ShowVideoAdAfterTime").GetComponent<ShowVideoAdAfterTime>().enabled);
    }

    [Fact]
    public void ADeadManHidesItsObjectsOnceAfterFiveSeconds()
    {
        // DeadMan is set only after the first tick. After 5.1 s the camp is hidden. Switching it
        // back on and running one more second shows the hiding happens once, not on every frame.
        Make("Wolf").tag = "Enemy";
        DisableObjectsOnStart dead = Make<DisableObjectsOnStart>("DeadMan");
        GameObject camp = Make("BanditCamp");
        dead.stufftodisable = new[] { camp };
        PlayerLoop.Tick(0.02f);

        dead.DeadMan = true;
        PlayerLoop.Run(5.1f);
        Assert.False(camp.activeSelf);
        camp.SetActive(true);
        PlayerLoop.Run(1f);
        Assert.True(camp.activeSelf);
    }

    [Fact]
    public void TheAdTimerTakesTurnsBetweenNetworksUntilTheAdsAreRemoved()
    {
        ShowVideoAdAfterTime timer = Make<ShowVideoAdAfterTime>("AdTimer");
        // With setamount 30, nothing shows by 29.82 s. One network's interstitial shows by 30.22
        // s, and the next 30 s bring the other network's instead. After the ads are removed, 60 s
        // pass with no ad and the timer has disabled itself.
        timer.setamount = 30f;
        PlayerLoop.Tick(0.02f);

        Assert.DoesNotContain("interstitial shown", PrintedWhile(29.8f));
        Assert.Contains("AppLovin: interstitial shown", PrintedWhile(0.4f));
        string next = PrintedWhile(30f);
        Assert.Contains("Chartboost: interstitial shown", next);
        Assert.DoesNotContain("AppLovin", next);

        Make<TestNoAds>("NoAds").disableads();
        Assert.DoesNotContain("interstitial shown", PrintedWhile(60f));
        Assert.False(timer.enabled);
    }

    [Fact]
    public void ThePausedBannerShowsWhilePausedAndHidesAfter()
    {
        PausedShowBanner pause = Make<PausedShowBanner>("PauseBanner");
        PlayerLoop.Tick(0.02f);

        // Pause shows the banner and an interstitial. timeScale is checked only after one more
        // tick.
        string paused = Printed(pause.Pause);
        Assert.Contains("AdsManager: banner shown", paused);
        Assert.Contains("AdsManager: interstitial shown", paused);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0f, Time.timeScale);

        Assert.Contains("AdsManager: banner hidden", Printed(pause.UnPause));
    }

    [Fact]
    public void TheAppLovinInterstitialIsPreloadedASecondAfterStartAndShownOnItsButtons()
    {
        // This script shows an interstitial as soon as it starts. The preload made by
        // InitilzeApplovingAds lands between 0.9 s and 1.1 s after it is made.
        Assert.Contains("AppLovin: interstitial shown", Started<ShowApplovingInterstitial>());
        Make<InitilzeApplovingAds>("AppLovinInit");
        PlayerLoop.Run(0.9f);
        Assert.False(AppLovin.HasPreloadedInterstitial());
        PlayerLoop.Run(0.2f);
        Assert.True(AppLovin.HasPreloadedInterstitial());

        ShowApplovingInterstitial buttons = GameObject.Find("ShowApplovingInterstitial").GetComponent<ShowApplovingInterstitial>();
        Assert.Contains("AppLovin: interstitial shown", Printed(buttons.ShowAD));
        Assert.Contains("AppLovin: banner shown at (-10000, -40000)", Printed(buttons.Bannertop));
    }

    [Fact]
    public void TheLoadingScreenShowsAnInterstitialOnTheWayToTheMainMenu()
    {
        // LoadingFlash needs the loadingText label. The interstitial falls between 3.52 s and 4.52
        // s. The switch to MainMenu comes between 15.52 s and 16.52 s: the 0.02 s tick plus 3.5, 1
        // and 11 s, then one second more.
        Label("loadingText");
        Make<LoadingFlash>("Loading");
        PlayerLoop.Tick(0.02f);
        Assert.DoesNotContain("interstitial shown", PrintedWhile(3.5f));
        Assert.Contains("AdsManager: interstitial shown", PrintedWhile(1f));
        PlayerLoop.Run(11f);
        Assert.NotEqual("MainMenu", SceneManager.GetActiveScene().name);
        PlayerLoop.Run(1f);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    // ---- The daily reward popup

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheDailyRewardPopupOpensWhenASaveExists(bool saved)
    {
        // A savedagame pref of 1 marks an existing save. Without it, the popup, the button and the
        // background all stay hidden.
        if (saved)
            PlayerPrefs.SetInt("savedagame", 1);
        RewardManager rewards = Make<RewardManager>("RewardManager");
        rewards.rewardPopup = Hidden("RewardPopup");
        Checkifsavedshowreward check = Make<Checkifsavedshowreward>("DailyReward");
        check.ShowAreward = rewards.gameObject;
        check.RewardButton = Hidden("RewardButton");
        check.Background = Hidden("Background");
        PlayerLoop.Tick(0.02f);
        Assert.Equal(saved, rewards.rewardPopup.activeSelf);
        Assert.Equal(saved, check.RewardButton.activeSelf);
        Assert.Equal(saved, check.Background.activeSelf);
    }

    [Fact]
    public void TheCoinRewardPanelClosesAfterFiveSecondsOrOnItsButton()
    {
        CloseCoinRewardPanel closer = Make<CloseCoinRewardPanel>("CoinRewardPanel");
        closer.ShowCoinsPanel = Make("ShowCoinsPanel");
        PlayerLoop.Tick(0.02f);
        // The panel is still up at 4.82 s and gone by 5.12 s. close() hides it at once, without
        // any tick.
        PlayerLoop.Run(4.8f);
        Assert.True(closer.ShowCoinsPanel.activeSelf);
        PlayerLoop.Run(0.3f);
        Assert.False(closer.ShowCoinsPanel.activeSelf);

        closer.ShowCoinsPanel.SetActive(true);
        closer.close();
        Assert.False(closer.ShowCoinsPanel.activeSelf);
    }

    // ---- Rate, share and promote

    // The rate popup asks on launches 3, 6, 10 and 15, the promote popup on launches 2, 5, 9 and 14.
    [Theory]
    [InlineData("timesplayed", 2, false)]
    [InlineData("timesplayed", 3, true)]
    [InlineData("timesplayed", 6, true)]
    [InlineData("timesplayed", 10, true)]
    [InlineData("timesplayed", 15, true)]
    [InlineData("timesplayed", 16, false)]
    [InlineData("timesplayedpromote", 1, false)]
    [InlineData("timesplayedpromote", 2, true)]
    [InlineData("timesplayedpromote", 5, true)]
    [InlineData("timesplayedpromote", 9, true)]
    [InlineData("timesplayedpromote", 14, true)]
    [InlineData("timesplayedpromote", 15, false)]
    public void TheRateAndPromotePopupsCountTheLaunchesAndAskOnTheirs(string counter, int launch, bool asks)
    {
        // The counter starts one below the launch, because the script adds one as it starts
        // (checked on the next line). For example, launch 3 stores 2, the script raises it to 3,
        // and the rate popup opens.
        PlayerPrefs.SetInt(counter, launch - 1);
        GameObject popup = Hidden("Popup");
        if (counter == "timesplayed")
            Make<RateGamePopUp>("RatePopup").RateGame = popup;
        else
            Make<PromoteGamePopup>("PromotePopup").PromoteGame = popup;
        PlayerLoop.Tick(0.02f);
        Assert.Equal(launch, PlayerPrefs.GetInt(counter));
        Assert.Equal(asks, popup.activeSelf);
    }

    [Fact]
    public void TheRateAndPromoteButtonsOpenTheStore()
    {
        RateGamePopUp rate = Make<RateGamePopUp>("RatePopup");
        rate.RateGame = Make("RateGame");
        PromoteGamePopup promote = Make<PromoteGamePopup>("PromotePopup");
        promote.PromoteGame = Make("PromoteGame");
        LevelManagerandRateGame menu = Make<LevelManagerandRateGame>("MainMenu");
        PlayerLoop.Tick(0.02f);

        // Rate and promote open two different store pages. The main menu's buttons print the very
        // same URLs, and MoreGames opens the developer's page instead.
        string rated = Printed(rate.rate);
        string promoted = Printed(promote.rate);
        Assert.StartsWith("OpenURL: https://play.google.com/store/apps/details?id=", rated);
        Assert.StartsWith("OpenURL: https://play.google.com/store/apps/details?id=", promoted);
        Assert.NotEqual(rated, promoted);
        Assert.Equal(rated, Printed(menu.RateGame));
        Assert.Equal(promoted, Printed(menu.NewGames));
        Assert.StartsWith("OpenURL: https://play.google.com/store/apps/dev?id=", Printed(menu.MoreGames));

        rate.closeRate();
        promote.closeRate();
        Assert.False(rate.RateGame.activeSelf);
        Assert.False(promote.PromoteGame.activeSelf);
    }

    [Fact]
    public void ShareHandsTheShareTextToTheDevice()
    {
        // Calls is a shared running list, so only the entries added by shareText are taken, by
        // slicing from the count read before the call.
        int before = AndroidJavaObject.Calls.Count;
        Make<ShareApp>("ShareButton").shareText();
        List<string> calls = AndroidJavaObject.Calls.GetRange(before, AndroidJavaObject.Calls.Count - before);
        Assert.Contains("android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", calls);
        Assert.Contains(calls, c => c.StartsWith("android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, ")
            && c.Contains("https://play.google.com/store/apps/details?id="));
        Assert.Contains(calls, c => c.StartsWith("com.unity3d.player.UnityPlayer.currentActivity.startActivity("));
    }
}
