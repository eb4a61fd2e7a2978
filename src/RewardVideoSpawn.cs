using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// Short lived loader: loads a rewarded ad on Awake and, once rewarded, signals through PlayerPrefs
/// and destroys itself.
/// </summary>
public class RewardVideoSpawn : MonoBehaviour {

	public int finishAd;


	private RewardBasedVideoAd rewardBasedVideoAd;
	private bool adShown;




	void Awake()
	{
		rewardBasedVideoAd = RewardBasedVideoAd.Instance;

		// OnDestroy removes the handler, so the singleton keeps no reference to a destroyed loader.
		rewardBasedVideoAd.OnAdRewarded +=HandleOnAdRewarded;

		LoadRewardBasedAd();

	}

	void OnDestroy()
	{
		rewardBasedVideoAd.OnAdRewarded -=HandleOnAdRewarded;
	}

	public void LoadRewardBasedAd()
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(), adUnitId);

	}
	public void ShowRewardBasedAd()
	{
		// Does nothing when the ad has not finished loading yet.
		if(rewardBasedVideoAd.IsLoaded())
		{
			adShown = true;
			rewardBasedVideoAd.Show();

		}
	}
	public void HandleOnAdRewarded(object sender, Reward args)
	{  

		// Only an ad this loader showed pays: the other reward scripts share the instance.
		if(adShown)
		{
			adShown = false;
			playerwatchedad();
		}


	}

	/// <summary>
	/// Setting "finishAd" to 1 is what the panel scripts poll for in Update.
	/// </summary>
	public void playerwatchedad()
	{
		finishAd = 1;
		PlayerPrefs.SetInt("finishAd",finishAd);

		Destroy(this.gameObject);
	}

	public void disable()
	{
		Destroy(this.gameObject);
	}

}
