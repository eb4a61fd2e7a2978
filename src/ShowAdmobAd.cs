/*
 * On request, reads the saved isShowAds value and shows an AdsManager interstitial only when it is
 * 0, which is also what an unset key reads as.
 */
using UnityEngine;
using AppAdvisory.Ads;

public class ShowAdmobAd : MonoBehaviour {
    public int isShowAds;
    // Use this for initialization
    void Start () {
   
    }
	public void showadmobAd()
	{
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
            Debug.Log("DONT Show ADS");
        }
        else if (isShowAds == 0)
        {
           
            AdsManager.instance.ShowInterstitial();

            Debug.Log("Show ADS");
        }
    }
}
