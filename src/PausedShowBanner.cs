/*
 * Pause and UnPause set GamePaused. Pausing shows a banner plus an interstitial, and resuming
 * hides the banner. Update then writes timeScale 0 or 1 every frame to match the flag. Start
 * caches a Chartboost interstitial.
 */
using UnityEngine;
using AppAdvisory.Ads;

public class PausedShowBanner : MonoBehaviour {
	public bool GamePaused;

	void Start ()
	{
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);

	}

	public void Pause()
	{
		

		GamePaused = true;
		AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.ShowBanner();
		AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.ShowInterstitial();
	}

	public void UnPause()
	{
		GamePaused = false;
		AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.HideBanner();
	}

	void Update ()
	{
		if(GamePaused)
		{
			Time.timeScale = 0;
		}

		if(GamePaused == false)
		{
			Time.timeScale = 1;
		}
	}
	

}
