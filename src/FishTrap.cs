/*
 * Runs a fish trap that counts in-game hours only while it sits in water and yields a fish once 20
 * have passed. IsTrapInWater is set from outside by the water triggers; while it holds, Update
 * schedules addanhour two seconds after minuteCounter reaches 59 or more. From 20 to 99 hours a
 * fish is waiting, at exactly 100 the trap leaves the water and is passed to PassToBin, and
 * TakeFish puts the catch in the inventory and restarts the count.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class FishTrap : MonoBehaviour
{
    public bool insideTrigger;

    public bool FishCaught;

    public bool IsTrapInWater;

    public GameObject FishSpawn;

    GameObject FishSpawnPickup;

    GameObject GameCanvas;

    public KeyCode InteractionKey = KeyCode.E;

    GameObject inventory;
    Text TrapTextInteract;
    Text HelpText;
    Image handwater;

    UniStormMobileWeatherSystem_C uniStormSystem;

    GameObject uniStormObject;

    public int hourspast;

    public bool AddHour;

    // Use this for initialization
    void Start()
    {
        uniStormObject = GameObject.Find("UniStormSystemEditor");
        uniStormSystem = uniStormObject.GetComponent<UniStormMobileWeatherSystem_C>();

        handwater = GameObject.Find("HandWater").GetComponent<Image>();
        HelpText = GameObject.Find("HelpText").GetComponent<Text>();
        TrapTextInteract = GameObject.Find("TrapTextInteract").GetComponent<Text>();

        inventory = GameObject.FindWithTag("UltimateInv");

        GameCanvas = GameObject.FindWithTag("GameCanvas");

        FishSpawnPickup = FishSpawn;
    }

    // Update is called once per frame
    void Update()
    {

       

        if (IsTrapInWater == true)
        {

            // AddHour blocks a second Invoke until the pending addanhour has run.
            if (uniStormSystem.minuteCounter >= 59 && AddHour == false)
            {

                AddHour = true;
                Invoke("addanhour", 2);
            }
        }

        if (hourspast >= 20 && hourspast <= 99)
        {
            FishCaught = true;
        }

        // Reached only if the fish is never taken; clearing IsTrapInWater stops further counting,
        // leaving hourspast at 100.
        if (hourspast == 100)
        {
            FishCaught = false;

            IsTrapInWater = false;

            insideTrigger = false;

            HelpText.text = string.Empty;
            TrapTextInteract.text = string.Empty;
            handwater.GetComponent<Image>().enabled = false;

            GetComponent<PassToBin>().SendToBin();
        }


        if (FishCaught == true && insideTrigger == true)
        {
            TrapTextInteract.text = ("You trapped a fish");
            HelpText.text = ("Take fish ?");
            handwater.GetComponent<Image>().enabled = true;


            if (CF2Input.GetKeyUp(InteractionKey))
            {
                TakeFish();
            }

        }
    }

    public void addanhour()
    {
        hourspast = hourspast + 1;
        AddHour = false;
    }

    public void CaughtFish()
    {
        FishCaught = true;
    }


    /// <summary>
    /// IsTrapInWater is left set, so hours keep counting from 0 toward the next fish; after 20 more
    /// hours in water the take prompt shows again.
    /// </summary>
    public void TakeFish()
    {
        hourspast = 0;

        FishCaught = false;
        HelpText.text = string.Empty;
        TrapTextInteract.text = ("Empty fish trap");
        handwater.GetComponent<Image>().enabled = false;

        inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate(FishSpawn));

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddTrappedFishMsgs();
    }

    /// <summary>
    /// The two checks split on FishCaught, so the player sees either the empty text or the take
    /// prompt on entry.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && FishCaught == false)
        {

            insideTrigger = true;
            TrapTextInteract.text = ("Empty fish trap");
        }

        if (other.tag == "Player" && FishCaught == true)
        {
            insideTrigger = true;
            TrapTextInteract.text = ("You trapped a fish");
            HelpText.text = ("Take fish ?");
            handwater.GetComponent<Image>().enabled = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            HelpText.text = string.Empty;
            TrapTextInteract.text = string.Empty;
            handwater.GetComponent<Image>().enabled = false;

        }
    }
}
