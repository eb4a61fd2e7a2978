// Stands in for the Chartboost SDK (ChartboostSDK) as the game's scripts call it: interstitials
// and rewarded videos at a named location. No ad network is reached: an ad is always ready (caching
// has nothing to fetch), and showing one prints which ad it is; a shown rewarded video raises
// didCompleteRewardedVideo at once, with a reward of 0: what a watched video is worth is the game's.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>A named place in the app where an ad is shown.</summary>
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

        readonly string m_Name;

        CBLocation(string name)
        {
            m_Name = name;
        }

        public override string ToString()
        {
            return m_Name;
        }
    }

    public static class Chartboost
    {
        /// <summary>Raised when a rewarded video has been watched to the end: (location, reward).</summary>
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        /// <summary>Nothing to fetch: an ad is always ready.</summary>
        public static void cacheInterstitial(CBLocation location)
        {
        }

        /// <summary>Nothing to fetch: a video is always ready.</summary>
        public static void cacheRewardedVideo(CBLocation location)
        {
        }

        /// <summary>Shows an interstitial at once, cached or not.</summary>
        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost: interstitial shown at " + location);
        }

        /// <summary>Shows a rewarded video at once and reports it watched to the end.</summary>
        public static void showRewardedVideo(CBLocation location)
        {
            Debug.Log("Chartboost: rewarded video shown at " + location);
            Action<CBLocation, int> handlers = didCompleteRewardedVideo;
            if (handlers == null)
                return;
            foreach (Action<CBLocation, int> handler in handlers.GetInvocationList())
            {
                // A handler that throws is logged, as Unity logs an exception in a callback.
                try
                {
                    handler(location, 0);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
