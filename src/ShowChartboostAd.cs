/*
 * At start, shows a Chartboost interstitial when the saved isShowAds value is 0 and logs a skip
 * when it is 1; other values do neither.
 */
using UnityEngine;
using AppAdvisory.Ads;

public class ShowChartboostAd : MonoBehaviour {
    public int isShowAds;
    // Use this for initialization
    void Start()
    {
        
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
            Debug.Log("DONT Show ADS");
        }
        else if (isShowAds == 0)
        {
           
            Debug.Log("Show ADS");
            ShowChartboostAdvertizement();
        }

    }

    public void ShowChartboostAdvertizement()
	{
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}
    /// <summary>
    /// Shows an AdsManager interstitial without checking the no-ads value.
    /// </summary>
    public void ShowAdmobAdvertizement()
    {
        AdsManager.instance.ShowInterstitial();
    }
}
