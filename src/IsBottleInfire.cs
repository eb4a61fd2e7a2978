/*
 * Turns a bottle on the fire into purified water after a delay. Once boiled is set true, Update
 * starts Startboilingwater, which shows CookedMsg after 27 seconds and calls destroy 3 seconds
 * later. destroy frees PurifiedWaterBottle from this object, activates it, sets the message to
 * noname and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IsBottleInfire : MonoBehaviour
{
    private GameObject GameCanvas;
    public GameObject PurifiedWaterBottle;
    public bool boiled;
    public string CookedMsg = string.Empty;
    public string noname = string.Empty;
    private Text msgText;
    void Start()
    {
        msgText = GameObject.Find("MsgText").GetComponent<Text>();
    }
    IEnumerator Startboilingwater()
    {
        yield return new WaitForSeconds(27f);
        msgText.text = CookedMsg;
        yield return new WaitForSeconds(3f);
        destroy();

    }
    public void destroy()
    {
        // The bottle is unparented first so that destroying this object does not also destroy the
        // purified bottle, which is its child.
        PurifiedWaterBottle.transform.parent = null;
        PurifiedWaterBottle.SetActive(true);
        msgText.text = noname;
        Destroy(gameObject);
    }
    void Update()
    {
        // Starts the boiling once: boiled is cleared as it starts.
        if (boiled == true)
        {
            boiled = false;
            StartCoroutine(Startboilingwater());
        }
    }
} //End Script
