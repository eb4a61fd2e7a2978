// Stands in for the AppAdvisory ads manager (AppAdvisory.Ads) as the game's scripts call it: one
// shared manager, reached as AdsManager.instance or Singleton<AdsManager>.instance, that shows
// interstitials and shows or hides a banner. No ad network is reached: showing an ad prints which
// ad it is.
using UnityEngine;

namespace AppAdvisory.Ads
{
    /// <summary>One shared instance of T, made on first use.</summary>
    public abstract class Singleton<T> where T : class, new()
    {
        static T s_Instance;

        public static T instance
        {
            get
            {
                if (s_Instance == null)
                    s_Instance = new T();
                return s_Instance;
            }
        }
    }

    public class AdsManager : Singleton<AdsManager>
    {
        public void ShowInterstitial()
        {
            Debug.Log("AdsManager: interstitial shown");
        }

        public void ShowBanner()
        {
            Debug.Log("AdsManager: banner shown");
        }

        public void HideBanner()
        {
            Debug.Log("AdsManager: banner hidden");
        }
    }
}
