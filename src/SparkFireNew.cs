/*
 * Runs the fire-lighting step at a crafted campfire. When the player enters the trigger, a prompt
 * appears on the canvas message text. When a BowDrill-tagged object enters, it is moved to
 * bowdrillpos and a timed sequence starts: the first-person and weapon cameras are hidden,
 * ignitefireman is shown, the fire is lit after two seconds, and the view comes back three seconds
 * later. Once firelit is set, Update keeps clearing the prompt and turns off FireTrigger's
 * collider and its SparkFireNew.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SparkFireNew :MonoBehaviour
{
    public string ShowInfo;
    public string Hidenfo;
    public bool firelit;

    GameObject GameCanvas;
    public GameObject DynamicCampFire;
    public GameObject CraftedCampFire;
    public GameObject setfiretrigger;
    public GameObject FireTrigger;
    private bool insideTrigger;
    public KeyCode pickupKey = KeyCode.E;
    public GameObject ignitefireman;
    public GameObject bowdrillpos;

    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        
    }

    // Update is called once per frame
    void Update()

    {
        // This runs every frame while the component is enabled. If FireTrigger is this same
        // object, disabling its SparkFireNew stops these repeats.
        if (firelit == true)
        {
            FireTrigger.GetComponent<BoxCollider>().enabled = false;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;
            FireTrigger.GetComponent<SparkFireNew>().enabled = false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = true;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
        }
        if (other.tag == "BowDrill")
        {
            // Position and rotation are copied from bowdrillpos. The parent set here is cleared by
            // the next statement, so the bow drill ends up unparented at that pose.
            other.transform.position = bowdrillpos.transform.position;
            other.transform.rotation = bowdrillpos.transform.rotation;
            other.transform.parent = bowdrillpos.transform;

            other.transform.parent = null;
            StartCoroutine(showplayer());


        }


    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;
        }
    }


    /// <summary>
    /// The cameras are looked up by name with GameObject.Find, which only finds active objects.
    /// Objects named FPSCamera and WeaponCamera must therefore exist at the start and again after
    /// the five seconds of waiting.
    /// </summary>
    IEnumerator showplayer()
    {


        GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
        GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
        ignitefireman.SetActive(true);
        yield return new WaitForSeconds(2f);
        ActiveVehicle();
        yield return new WaitForSeconds(3f);
        GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
        GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
        ignitefireman.SetActive(false);
        FireTrigger.SetActive(false);
        StopCoroutine(showplayer());
        FireTrigger.SetActive(false);





    }
    /// <summary>
    /// Swaps the crafted campfire for the burning one. firelit, set here, is what Update watches.
    /// The crafted fire's collider and placement trigger are switched off, while the dynamic fire
    /// gets the CampFire tag and has its collider, vitals, burning and three cooking components
    /// enabled.
    /// </summary>
    public void ActiveVehicle()
    {
        DynamicCampFire.tag = "CampFire";
        firelit = true;
        CraftedCampFire.GetComponent<BoxCollider>().enabled = false;
        CraftedCampFire.GetComponent<CampfireItemPlacementTrigger>().enabled = false;
        DynamicCampFire.GetComponent<BoxCollider>().enabled = true;
        DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = true;
        DynamicCampFire.GetComponent<FireBurning>().enabled = true;
        DynamicCampFire.GetComponent<CookingTrigger>().enabled = true;
        DynamicCampFire.GetComponent<CookingTriggerFish>().enabled = true;
        DynamicCampFire.GetComponent<CookingPotTrigger>().enabled = true;
    }



}
