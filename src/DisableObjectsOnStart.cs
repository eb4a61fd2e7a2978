/*
 * At start it deactivates one active Enemy-tagged object and shows an interstitial ad when the
 * saved isShowAds value is 0. Whenever DeadMan is set, every object in stufftodisable is
 * deactivated five seconds later.
 */
using UnityEngine;
using System.Collections;
using AppAdvisory.Ads;
public class DisableObjectsOnStart : MonoBehaviour
{
    public GameObject[] stufftodisable;
    public bool DeadMan;
    public int isShowAds;
    void Start()
    {
        GameObject.FindWithTag("Enemy").SetActive(false);
        // GetInt returns 0 for a missing key, so a first run shows the ad; values other than 0 or
        // 1 do nothing.
        isShowAds = PlayerPrefs.GetInt("isShowAds");
        if (isShowAds == 1)
        {
        }
        else if (isShowAds == 0)
        {
            AdsManager.instance.ShowInterstitial();
        }
    }



    IEnumerator DisableAfterDelay()
    {
        yield return new WaitForSeconds(5);

        foreach (GameObject stuff in stufftodisable)
        {
            stuff.SetActive(false);
            DeadMan = false;
            StopCoroutine(DisableAfterDelay());
        }
    }

    void Update()
    {
        if (DeadMan == true)

        {


            // DeadMan is cleared as its one five-second routine starts, also for an empty array.
            DeadMan = false;
            StartCoroutine(DisableAfterDelay());



        }
    }


}
