/*
 * Runs a timed loading screen. Start shows a banner ad only when the PlayerPrefs key "isShowAds"
 * is 0, then starts BlinkText. At each of 12 steps BlinkText toggles the Text on the object named
 * "loadingText" and advances the "Interact" status bar, from 1 to 12 of maxValue. After step 4 it
 * requests an interstitial ad. After the final wait it loads the MainMenu scene. The 13 waits add
 * up to 16 seconds of scaled game time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;


public class LoadingFlash : MonoBehaviour
{
    GameObject loadingText;
    /// <summary>
    /// The bar shows currentValue out of maxValue, so step 6 fills it halfway (6 of 12).
    /// </summary>
    int currentValue;
    int maxValue = 12;

    public int isShowAds;


    // Use this for initialization
    void Start()
    {

        // A missing key reads as 0, so the banner shows by default; 1 suppresses it, and any other
        // value shows nothing.
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1) { 
	
        }
        else if(isShowAds == 0)
        {
            AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.ShowBanner();
        }
        StartCoroutine(BlinkText());
    }



    public IEnumerator BlinkText()
    {

        yield return new WaitForSeconds(1f);
        // Find runs again at every step and only finds active objects, so "loadingText" must stay
        // active throughout or this line fails on null.
        GameObject.Find("loadingText").GetComponent<Text>().enabled = false;
        currentValue = 1;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = true;
        currentValue = 2;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = false;
        currentValue = 3;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = true;
        currentValue = 4;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        // Requested about 4 seconds in, while the bar stands at 4 of 12.
        AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.ShowInterstitial();

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = false;
        currentValue = 5;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = true;
        currentValue = 6;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(2f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = false;
        currentValue = 7;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(2f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = true;
        currentValue = 8;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = false;
        currentValue = 9;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(2f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = true;
        currentValue = 10;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = false;
        currentValue = 11;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        GameObject.Find("loadingText").GetComponent<Text>().enabled = true;
        currentValue = 12;
        UltimateStatusBar.UpdateStatus("Interact", currentValue, maxValue);

        yield return new WaitForSeconds(1f);
        // Loading the next scene unloads this one, and the coroutine ends with it.
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
    }


}
