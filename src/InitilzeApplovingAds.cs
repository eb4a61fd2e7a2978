/*
 * Initializes the AppLovin SDK on start and, one second later through a coroutine, preloads an
 * interstitial; LoadAds can also be called directly.
 */
using UnityEngine;
using System.Collections;

public class InitilzeApplovingAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AppLovin.InitializeSdk();

        StartCoroutine(PrepAds());
    }
    public void LoadAds()
    {
        AppLovin.PreloadInterstitial();
    }
	IEnumerator PrepAds()
	{
		yield return new WaitForSeconds(1);
        LoadAds();
		StopCoroutine(PrepAds());
	}

}
