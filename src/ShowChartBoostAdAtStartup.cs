/*
 * At start, shows a Chartboost interstitial at the default location unless the saved isShowAds
 * value is 1; loadgame switches to the level1 scene.
 */
using UnityEngine;

public class ShowChartBoostAdAtStartup : MonoBehaviour {
    public int isShowAds;
    // Use this for initialization
    void Start () {
      
        // An unset key reads as 0, so the ad is shown.
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
            Debug.Log("DONT Show ADS");
        }
        else if (isShowAds == 0)
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
          
            Debug.Log("Show ADS");
        }
       
    }

    void Update () {

    }
	
    public void loadgame()
    {
        Application.LoadLevel("level1");
    }
}
