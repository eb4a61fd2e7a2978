/*
 * Runs a placed animal trap that fills over in-game hours and lets the player take the catch.
 * Update watches the weather system's minuteCounter and schedules addanhour two seconds after it
 * reaches 59 or more, with AddHour keeping only one call pending at a time. From 20 to 99 hours
 * the trap holds an animal and shows the closed door, and at exactly 100 it is handed to
 * PassToBin. The trigger callbacks and Update share insideTrigger and AnimalCaught to drive the
 * on-screen prompts, and TakeAnimal sets the hour count back to 0 so the cycle starts over.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class AnimalTrap : MonoBehaviour
{
    public bool insideTrigger;

    public bool AnimalCaught;

    public GameObject AnimalSpawn;

    GameObject AnimalSpawnPickup;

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

    public GameObject trapdoor;

    public GameObject traplatch;

    public GameObject trpopen;
    public GameObject trpclosed;

    // Use this for initialization
    void Start()
    {
        // Each lookup expects the named or tagged object to exist in the scene; a missing one
        // leaves a null that the GetComponent calls here or later would hit.
        uniStormObject = GameObject.Find("UniStormSystemEditor");
        uniStormSystem = uniStormObject.GetComponent<UniStormMobileWeatherSystem_C>();

        handwater = GameObject.Find("HandWater").GetComponent<Image>();
        HelpText = GameObject.Find("HelpText").GetComponent<Text>();
        TrapTextInteract = GameObject.Find("TrapTextInteract").GetComponent<Text>();

        inventory = GameObject.FindWithTag("UltimateInv");

        GameCanvas = GameObject.FindWithTag("GameCanvas");

        AnimalSpawnPickup = AnimalSpawn;
    }

    // Update is called once per frame
    void Update()
    {

        // AddHour stays true until addanhour runs, so a second Invoke cannot be queued while one
        // is pending; each completed call adds one to hourspast.
        if (uniStormSystem.minuteCounter >= 59 && AddHour == false)
        {

            AddHour = true;
            Invoke("addanhour", 2);
        }

        // Example: after 20 calls to addanhour hourspast is 20 and the catch appears; the upper
        // bound keeps AnimalCaught from being set again at 100, where the trap is removed instead.
        if (hourspast >= 20 && hourspast <= 99)
        {
            AnimalCaught = true;

            trapdoor.transform.position = trpclosed.transform.position;

            traplatch.SetActive(false);
        }

        // Exact match, reached only if the catch is never taken, since TakeAnimal puts hourspast
        // back to 0.
        if (hourspast == 100)
        {
            AnimalCaught = false;

            insideTrigger = false;

            HelpText.text = string.Empty;
            TrapTextInteract.text = string.Empty;
            handwater.GetComponent<Image>().enabled = false;

            GetComponent<PassToBin>().SendToBin();
        }


        // The prompt is refreshed every frame, so a catch that appears while the player already
        // stands in the trigger is still shown; GetKeyUp fires on the key's release.
        if (AnimalCaught == true && insideTrigger == true)
        {
            TrapTextInteract.text = ("You trapped a rabbit");
            HelpText.text = ("Take Meat ?");
            handwater.GetComponent<Image>().enabled = true;


            if (CF2Input.GetKeyUp(InteractionKey))
            {
                TakeAnimal();
            }

        }

    }

    public void addanhour()
    {
        hourspast = hourspast + 1;
        AddHour = false;
    }

    public void CaughtAnimal()
    {
        AnimalCaught = true;
    }


    /// <summary>
    /// Restarting at 0 means the next catch needs another 20 hours; a new instance of AnimalSpawn
    /// goes into the inventory and the door and latch return to the open state.
    /// </summary>
    public void TakeAnimal()
    {
        hourspast = 0;

        AnimalCaught = false;
        HelpText.text = string.Empty;
        TrapTextInteract.text = ("Empty animal trap");
        handwater.GetComponent<Image>().enabled = false;
        GameObject caughtAnimal = Instantiate(AnimalSpawn);

        inventory.GetComponent<UI_Inventory>().PickupItem(caughtAnimal);

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddTrappedAnimalMsgs();

        trapdoor.transform.position = trpopen.transform.position;

        traplatch.SetActive(true);
    }

    /// <summary>
    /// The two checks split on AnimalCaught, so entering shows either the empty text or the take
    /// prompt.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && AnimalCaught == false)
        {

            insideTrigger = true;
            TrapTextInteract.text = ("Empty animal trap");
        }

        if (other.tag == "Player" && AnimalCaught == true)
        {
            insideTrigger = true;
            TrapTextInteract.text = ("You trapped a rabbit");
            HelpText.text = ("Take Meat ?");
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
