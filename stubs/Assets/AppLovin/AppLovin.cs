// Stands in for the AppLovin SDK's static API as the game's scripts call it: interstitials and a
// banner. No ad network is reached: a preload loads an interstitial at once, and showing an ad
// prints which ad it is.
using UnityEngine;

public static class AppLovin
{
    static bool s_Preloaded;

    public static void InitializeSdk()
    {
    }

    public static void PreloadInterstitial()
    {
        s_Preloaded = true;
    }

    public static bool HasPreloadedInterstitial()
    {
        return s_Preloaded;
    }

    /// <summary>Shows an interstitial at once, preloaded or not; a preloaded one is used up.</summary>
    public static void ShowInterstitial()
    {
        s_Preloaded = false;
        Debug.Log("AppLovin: interstitial shown");
    }

    /// <summary>Shows a banner at the given position.</summary>
    public static void ShowAd(float x, float y)
    {
        Debug.Log("AppLovin: banner shown at (" + x + ", " + y + ")");
    }
}
