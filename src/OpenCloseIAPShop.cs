/*
 * Opens and closes the shop panel; closing reads the saved isShowAds value and hides the banner
 * when ads were bought off (1) or shows it when not (0).
 */
using UnityEngine;
using AppAdvisory.Ads;

public class OpenCloseIAPShop : MonoBehaviour {

   
    public GameObject  shop;
    public int isShowAds;
    // Use this for initialization
    void Start () {
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
          
        }
        else if (isShowAds == 0)
        {
         
        }
    }
    
    public void openshop () {

        shop.SetActive(true);

    }  
    public void closeshop () {
        // Any value other than 0 or 1 leaves the banner as it is.
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
            AdsManager.instance.HideBanner();
        }
        else if (isShowAds == 0)
        {
            AdsManager.instance.ShowBanner();
        }
           shop.SetActive(false);
        

    }

  
}
