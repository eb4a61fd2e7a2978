/*
 * Cooks raw meat placed on the fire by CookingTrigger, which sets Cook. StartCooking shows the
 * flames after 20 seconds and CookedMsg after 17 more, then calls destroy 3 seconds later, 40
 * seconds in all. destroy unparents and activates CookedMeat and destroys this object, leaving the
 * message text as it is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IsFoodOnTheCampfire : MonoBehaviour 
{
    private GameObject DynamicCampFire;
    public GameObject CookedMeat;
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
        yield return new WaitForSeconds(20f);
        CookingFlames.SetActive(true);
        yield return new WaitForSeconds(17f);
        msgText.text = CookedMsg;
        yield return new WaitForSeconds(3f);
        destroy();
    }
    public void destroy()
    {
        // Unparented first so that Destroy on this object does not also remove the cooked meat,
        // which is its child.
        CookedMeat.transform.parent = null;
        CookedMeat.SetActive(true);
        Destroy(gameObject);
    }
    void Update()
    {
        if (Cook == true)
        {
            StartCoroutine(StartCooking());
        }
    }
} //End Script
