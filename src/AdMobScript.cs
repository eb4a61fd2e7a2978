using UnityEngine;
using GoogleMobileAds.Api;
 

 
public class AdMobScript : MonoBehaviour
{
	public GameObject shop;
 
	private RewardBasedVideoAd rewardBasedVideoAd;
	private bool adShown;
 
	public AdMobScript ()
	{
	}
 
	public void Start ()
	{
		// The reward handler is attached before the first load.
		rewardBasedVideoAd = RewardBasedVideoAd.Instance;
 
        // Called when the user should be rewarded for interacting with the ad.
        rewardBasedVideoAd.OnAdRewarded += HandleOnAdRewarded;

        // Load a reward based video ad.
        this.LoadRewardBasedAd();
	}

    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleOnAdRewarded;
    }

    public void LoadRewardBasedAd()
    {
        string adUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";
 
        this.rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(), adUnitId);
    }

    public void ShowRewardBasedAd()
    {
        // With no ad loaded, Show is skipped and the call does nothing.
        if (this.rewardBasedVideoAd.IsLoaded())
        {
        this.adShown = true;
        this.rewardBasedVideoAd.Show();
        }
    }

    public void HandleOnAdRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        // The coin amount comes from Shopping.GiveRewardcoins, not from the ad's reward, and only
        // an ad this script showed pays: the other reward scripts share the instance.
        if (this.adShown)
        {
            this.adShown = false;
            this.shop.GetComponent<Shopping>().GiveRewardcoins();
        }
    }
}
