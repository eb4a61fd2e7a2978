/*
 * Cooks a fish placed on the fire. CookingTriggerFish sets Cook, and Update clears it and starts
 * StartCooking. The cooking flames appear after 16 seconds and CookedMsg after 10 more. Three
 * seconds later, destroy releases and activates CookedFish, sets the message to noname and
 * destroys this fish, 29 seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IsFishonCampfire : MonoBehaviour
{
    private GameObject DynamicCampFire;
    public GameObject CookedFish;
    public GameObject CookingFlames;
    public bool Cook;
    public string CookedMsg = string.Empty;
    public string noname = string.Empty;
    private Text msgText;

    void Start()
    {
        msgText = GameObject.Find("MsgText").GetComponent<Text>();
    }
    IEnumerator StartCooking()
    {
        yield return new WaitForSeconds(16f);
        CookingFlames.SetActive(true);
        yield return new WaitForSeconds(10f);
        msgText.text = CookedMsg;
        yield return new WaitForSeconds(3f);
        destroy();
    }
    public void destroy()
    {
        // Unparented first so that Destroy on this object does not also remove the cooked fish.
        CookedFish.transform.parent = null;
        CookedFish.SetActive(true);
        msgText.text = noname;
        Destroy(gameObject);
    }
    void Update()
    {
        // Starts the cooking once: Cook is cleared as it starts.
        if (Cook == true)
        {
            Cook = false;
            StartCoroutine(StartCooking());
        }
    }
} //End Script
