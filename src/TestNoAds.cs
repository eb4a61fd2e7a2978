using UnityEngine;

public class TestNoAds : MonoBehaviour {

	void Start () {

	}
	public int isShowAds;

	public void ShowApplovin() {
		AppLovin.ShowInterstitial();
	}

	//when shop menu is open show this ad!
	public void ShowChartboost() {
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
	}

	public void ShowAdmob() {
		AppAdvisory.Ads.AdsManager.instance.ShowInterstitial();
	}

	/// <summary>
	/// Saving 0 under isShowAds marks banners as wanted before the banner is shown.
	/// </summary>
	public void showads()
	{
		isShowAds = 0;//0 shows
		PlayerPrefs.SetInt ("isShowAds", isShowAds);//0 means show banner
		if (isShowAds == 0) {
			AppAdvisory.Ads.AdsManager.instance.ShowBanner ();
		}
	}

	/// <summary>
	/// Saving 1 under isShowAds marks banners as unwanted before the banner is hidden.
	/// </summary>
	public void disableads()
	{
		isShowAds = 1;//1 disables
		PlayerPrefs.SetInt ("isShowAds", isShowAds);//1 means don't show banner
		if (isShowAds == 1) {
			AppAdvisory.Ads.AdsManager.instance.HideBanner ();
		}
	}
}
