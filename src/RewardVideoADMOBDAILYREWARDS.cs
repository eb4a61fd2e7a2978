/*
 * Runs the rewarded-video flow. ShowAd shows a loaded ad or starts a load, and the reward event
 * raises Adwatched only for an ad this script showed. Update turns that flag into a single
 * GiveReward call on the next frame. GiveReward adds 500 to the PLAYER_COINS total, plays the cash
 * sound, shows the reward panel, requests the next ad and hides Rewardpanel. OpenFreeCoins shows
 * its panel after reloading the saved total into the label.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;
using ObraNor;

/// <summary>
/// Same flow as RewardVideoADMOB, but refreshes coins through Shopping.CheckCoins and also drives a free
/// coins panel.
/// </summary>
public class RewardVideoADMOBDAILYREWARDS : MonoBehaviour
{

    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// True from the moment ShowAd shows an ad until that ad's reward arrives. Rewards for ads
    /// shown by other scripts find it false and are ignored.
    /// </summary>
    private bool adShown;
    public bool Adwatched;
    public int Coins;

    public Text CoinsText;

    public GameObject Shop;
    public GameObject CashSound;

    public GameObject Rewardpanel;

    public GameObject ShowCoinsPanel;

    public GameObject FreeCoins;


    public const string COINS = "PLAYER_COINS";




    void Start()
    {
        // Shares the singleton ad instance with the other reward scripts, so a watched ad grants
        // only in the script whose ShowAd showed it. OnDestroy takes the handlers off again.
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
        if (Adwatched)
        {
            // Cleared first, so the reward runs once per watched ad.
            Adwatched = false;
            GiveReward();
        }
        else
        {


        }
    }

    public void ShowAd()
    {
        // When nothing is loaded, the call only requests an ad, so nothing is shown on that press.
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


    public void  RequestRewardBasedVideo()
    {

        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        // This local shadows the field; both refer to RewardBasedVideoAd.Instance.
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void HandlerOnAdLoaded(object sender, EventArgs args)
    {
    }

    public void HandlerOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // Requests again at once on every failure, with no delay or cap.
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
        // Rereads the saved total first, so coins spent or earned by other scripts since Start are
        // not overwritten.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        // Example: a saved 1000 becomes 1500, is saved, and the label then shows 1500.
        Coins += 500;

        PlayerPrefs.SetInt(COINS, Coins);

        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        CashSound.GetComponent<AudioSource>().Play();

        ShowCoinsPanel.SetActive(true);

        Shop.GetComponent<Shopping>().CheckCoins();
       



        // Starts loading the next ad, so ShowAd has one ready on the next press.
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

    public void OpenFreeCoins()
    {
        FreeCoins.SetActive(true);
        // Refreshes the label from the saved total, which other scripts may have changed.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
    }

    public void CloseFreeCoins()
    {
        FreeCoins.SetActive(false);
    }
}
