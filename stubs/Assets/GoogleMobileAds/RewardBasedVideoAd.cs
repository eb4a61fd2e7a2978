// Stands in for the Google Mobile Ads (AdMob) plugin's rewarded video API (GoogleMobileAds.Api),
// as the game's scripts call it. No ad network is reached: an ad loads at once, and showing it
// prints which ad it is and reports it seen at once (opening, started, rewarded, closed, in that
// order). The reward it reports carries no amount: what a watched video is worth is the game's.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>An ad request; the stand-in has no targeting to carry.</summary>
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>What the ad network reports for a watched rewarded video.</summary>
    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>The one rewarded video ad of the app; every script that subscribes shares it.</summary>
    public class RewardBasedVideoAd
    {
        static readonly RewardBasedVideoAd s_Instance = new RewardBasedVideoAd();

        bool m_Loaded;
        string m_AdUnitId;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        RewardBasedVideoAd()
        {
        }

        public static RewardBasedVideoAd Instance
        {
            get { return s_Instance; }
        }

        /// <summary>Loads an ad for the unit at once and raises OnAdLoaded.</summary>
        public void LoadAd(AdRequest request, string adUnitId)
        {
            m_AdUnitId = adUnitId;
            m_Loaded = true;
            Raise(OnAdLoaded, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return m_Loaded;
        }

        /// <summary>
        /// Shows the loaded ad, which is then used up (the next one needs a new LoadAd), and reports
        /// it watched: OnAdOpening, OnAdStarted, OnAdRewarded, OnAdClosed. Without a loaded ad it
        /// does nothing.
        /// </summary>
        public void Show()
        {
            if (!m_Loaded)
                return;
            m_Loaded = false;
            Debug.Log("AdMob: rewarded video shown (" + m_AdUnitId + ")");
            Raise(OnAdOpening, EventArgs.Empty);
            Raise(OnAdStarted, EventArgs.Empty);
            Raise(OnAdRewarded, new Reward { Type = "", Amount = 0 });
            Raise(OnAdClosed, EventArgs.Empty);
        }

        /// <summary>
        /// Calls each handler in turn; one that throws is logged, as Unity logs an exception in a
        /// callback, and the others still run.
        /// </summary>
        void Raise<T>(EventHandler<T> handlers, T args)
        {
            if (handlers == null)
                return;
            foreach (EventHandler<T> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(this, args);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
