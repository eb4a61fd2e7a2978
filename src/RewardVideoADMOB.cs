/*
 * Shows an AdMob rewarded video on request and pays 500 coins once it is watched. ShowAd plays a
 * loaded ad and marks it as this script's own with adShown, or asks for a new load instead. The
 * reward event only sets Adwatched. Update picks that flag up on the next frame to run GiveReward,
 * which saves the coins under PLAYER_COINS, refreshes the shop, requests the next ad and closes
 * the panel. A failed load triggers another request straight away.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

public class RewardVideoADMOB : MonoBehaviour
{

    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Set only when ShowAd shows an ad and cleared by the first reward that follows, so one shown
    /// ad pays once.
    /// </summary>
    private bool adShown;
    public bool Adwatched;
    public int Coins;

    public Text CoinsText;

    public GameObject Shop;
    public GameObject CashSound;

    public GameObject Rewardpanel;

    public GameObject ShowCoinsPanel;


    public const string COINS = "PLAYER_COINS";




    void Start()
    {
        // RewardBasedVideoAd.Instance is a singleton, so every script that subscribes here
        // receives the same events; only the one whose ShowAd showed the ad grants coins.
        // OnDestroy takes the handlers off again.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded += HandlerOnAdLoaded;
        rewardBasedVideo.OnAdFailedToLoad += HandlerOnAdFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandlerOnAdOpening;
        rewardBasedVideo.OnAdStarted += HandlerOnAdStarted;
        rewardBasedVideo.OnAdRewarded += HandlerOnAdRewarded;
        rewardBasedVideo.OnAdClosed += HandlerOnAdClosed;
        rewardBasedVideo.OnAdLeavingApplication += HandlerOnAdLeavingApplication;

        RequestRewardBasedVideo();

        Coins = PlayerPrefs.GetInt(COINS, Coins);
    }

    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdLoaded -= HandlerOnAdLoaded;
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= HandlerOnAdFailedToLoad;
        RewardBasedVideoAd.Instance.OnAdOpening -= HandlerOnAdOpening;
        RewardBasedVideoAd.Instance.OnAdStarted -= HandlerOnAdStarted;
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandlerOnAdRewarded;
        RewardBasedVideoAd.Instance.OnAdClosed -= HandlerOnAdClosed;
        RewardBasedVideoAd.Instance.OnAdLeavingApplication -= HandlerOnAdLeavingApplication;
    }


    // Update is called once per frame
    void Update()
    {
        // The flag is cleared before GiveReward runs, so each watched ad is paid on exactly one
        // frame.
        if (Adwatched)
        {
            Adwatched = false;
            GiveReward();
        }
        else
        {


        }
    }

    public void ShowAd()
    {
        // If no ad is ready, this press only starts a load, and the player must press again once
        // it has loaded.
        if (rewardBasedVideo.IsLoaded())
        {
            adShown = true;
            rewardBasedVideo.Show();
        }
        else
        {
            RequestRewardBasedVideo();
        }
    }

    public void RequestRewardBasedVideo()
    {

       	string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";  

        // This local shadows the field but refers to the same singleton instance.
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void HandlerOnAdLoaded(object sender, EventArgs args)
    {
    }

    /// <summary>
    /// Requests again at once on every failure, with no delay or limit.
    /// </summary>
    public void HandlerOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        RequestRewardBasedVideo();
    }

    public void HandlerOnAdOpening(object sender, EventArgs args)
    {
    }

    public void HandlerOnAdStarted(object sender, EventArgs args)
    {
    }

    public void HandlerOnAdClosed(object sender, EventArgs args)
    {
    }
    public void HandlerOnAdRewarded(object sender, Reward args)
    {
        if (adShown)
        {
            adShown = false;
            Adwatched = true;
        }
    }


    public void HandlerOnAdLeavingApplication(object sender, EventArgs args)
    {
    }

    public void GiveReward()
    {
        // Rereads the saved total first, so changes other scripts made since Start are kept.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        // Example: a saved 300 becomes 800 after one watched ad.
        Coins += 500;

        PlayerPrefs.SetInt(COINS, Coins);

        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        CashSound.GetComponent<AudioSource>().Play();

        ShowCoinsPanel.SetActive(true);

        // Shop must hold a Shopping component; CheckCoins runs only after the new total is saved.
        Shop.GetComponent<Shopping>().CheckCoins();


       

        RequestRewardBasedVideo();

        Closepanel();


    }


    public void Openpanel()
    {

        Rewardpanel.SetActive(true);
    }

    public void Closepanel()
    {
        Rewardpanel.SetActive(false);
    }
}
