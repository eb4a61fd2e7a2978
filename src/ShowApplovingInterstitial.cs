/*
 * Shows an AppLovin interstitial as soon as the object starts, whether or not one was preloaded,
 * and offers button methods for another interstitial or a banner at two fixed positions.
 */
using UnityEngine;

public class ShowApplovingInterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {

        if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial(); 
        }
        else
        {
            AppLovin.ShowInterstitial();
        }
    }

    public void ShowAD()
    {
        AppLovin.ShowInterstitial();
             
    }
    public void ShowChartboostAdvertizement()
    {
        
    }
    public void Bannertop()
    {
        AppLovin.ShowAd(-10000f, -40000f);
    }
    public void Bannerbottom()
    {
        AppLovin.ShowAd(-10000f, -50000f);
    }
}
