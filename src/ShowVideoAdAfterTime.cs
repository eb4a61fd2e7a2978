using UnityEngine;
using System.Collections;
using AppAdvisory.Ads;

/// <summary>
/// Alternates AppLovin and Chartboost interstitials, each setamount seconds after the previous one,
/// while no-ads is not bought.
/// </summary>
public class ShowVideoAdAfterTime : MonoBehaviour {
	public float ShowAd;
    public float setamount;
    public int isShowAds;
	// Use this for initialization
    void Start()
    {
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
            AdsManager.instance.HideBanner();
            GetComponent<ShowVideoAdAfterTime>().enabled = false;
        }
        else if (isShowAds == 0)
        {
            AdsManager.instance.ShowBanner();
          // Starts the cycle with AppLovin. Example: setamount 60 gives ads at 60, 120 and 180
          // seconds.
          StartCoroutine(AdtimerApplovin());
          
        }
    }
    //Applovin ad call
    IEnumerator AdtimerApplovin()
    {
        yield return new WaitForSeconds(setamount);
        ShowApplovinAd();
        StopCoroutine(AdtimerApplovin());
    }
    //Chartboost ad call
    IEnumerator AdtimerChartboost()
    {
        yield return new WaitForSeconds(setamount);
        this.ShowChartboostAd();
        StopCoroutine(AdtimerChartboost());
    }
    public void ShowChartboostAd()
	{
        //if the user has purchased no ads then dont show ad and disabled the script
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        // Rechecked on every ad, so a purchase made mid-session ends the cycle.
        if (isShowAds == 1)
        {
            StopCoroutine(AdtimerChartboost());
            GetComponent<ShowVideoAdAfterTime>().enabled = false;
        }
        else if (isShowAds == 0)
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            StartCoroutine(AdtimerApplovin());
         
        }
	}
    public void ShowApplovinAd()
    {
        //if the user has purchased no ads then dont show ad and disabled the script
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
            StopCoroutine(AdtimerApplovin());
            GetComponent<ShowVideoAdAfterTime>().enabled = false;
        }
        else if (isShowAds == 0)
        {
            AppLovin.ShowInterstitial();
            StartCoroutine(AdtimerChartboost());
           
        }
    }
}
