/*
 * Lets the player board a fuel-burning speed boat, and keeps the fuel level and the aboard flag in
 * PlayerPrefs. Start restores fuel when the game came from the menu and boards again if the player
 * was saved aboard. Inside the trigger, the enter button appears only when "OwnsBoat" is 1.
 * EnterBoat and ExitBoat swap the player between the on-foot and in-boat states, and toggle two
 * object lists in opposite directions. The engine calls gate BoatController.canControl on fuel,
 * while Update burns fuel by speed band and stops the engine when the tank is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnterSpeedBoat : MonoBehaviour
{
    public GameObject[] stufftodisable;
    public GameObject[] stufftoenable;
    public GameObject Boat;
    public GameObject EnterBoatBtn;
    public GameObject AdvancedPlayerMobile;
    public GameObject PlayerPlacement;
    public GameObject BoatTorch;
    public GameObject BoatTorchbtn1;
    public GameObject BoatTorchbtn2;
    public GameObject inboatplayer1;
    public GameObject inboatplayer;
    bool insideTrigger;
    GameObject GameCanvas;
    public int OwnsBoat;
    public float maxBoatFuel = 100;
    public GameObject dontownboat;
    public GameObject FuelFillMsg;
    public GameObject fuelBar;
    public GameObject fuelTxt;
    public GameObject BoatFuelBar;
    public GameObject IgnitionStartBtn;
    public GameObject IgnitionStopBtn;
    public GameObject FuelingAudio;
    public float BoatFuel = 0;
    public bool FuelInTank = false;
    public bool IgnitionOn = false;
    public float speed;
    public bool inboat;
    public int isgameloadedfrommenu;
    public int SavePlayerInBoat;
    public KeyCode StartEngi = KeyCode.J;
    void Start()
    {
        // OwnsBoat is read again on every trigger enter, so a change made mid-session counts the
        // next time the player walks up.
        OwnsBoat = PlayerPrefs.GetInt("OwnsBoat");
        SavePlayerInBoat = PlayerPrefs.GetInt("SavePlayerInBoat");
        isgameloadedfrommenu = PlayerPrefs.GetInt("isgameloadedfrommenu");
        GameCanvas = GameObject.FindWithTag("GameCanvas");


        // Fuel is loaded before EnterBoat runs, so the fuel bar shown on boarding uses the
        // restored value; GameCanvas must already be found, which is why this runs last.
        if (isgameloadedfrommenu == 1)
        {
            LoadFuelIn();
        }
        if (SavePlayerInBoat == 1)
        {
            EnterBoat();
        }
    }
    public void SaveFuelIn()
    {
        PlayerPrefs.SetFloat("BoatFuel", BoatFuel);
    }
    public void LoadFuelIn()
    {
        // With no saved key the default is 0, so the tank starts empty.
        BoatFuel = PlayerPrefs.GetFloat("BoatFuel", 0);
        UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);
    }

    public void FuelFiller(int fuelToAdd)
    {
        BoatFuelBar.GetComponent<Image>().enabled = true;
        fuelBar.GetComponent<Image>().enabled = true;
        fuelTxt.GetComponent<Text>().enabled = true;

        // Not capped here: 90 plus 25 gives 115, which is saved as is, and Update clamps the live
        // value to 100 on the next frame.
        BoatFuel = BoatFuel + fuelToAdd;
        PlayerPrefs.SetFloat("BoatFuel", BoatFuel);
        BoatFuel = PlayerPrefs.GetFloat("BoatFuel", 0);
        UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);
        FuelingAudio.GetComponent<AudioSource>().Play();
    }
    public void CheckFuelLevel()
    {
        UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);



    }
    void Update()
    {
        // Velocity magnitude is in metres per second, and times 3.6 gives km/h: for example, 10
        // m/s gives 36.
        speed = Boat.GetComponent < Rigidbody >().velocity.magnitude * 3.6f;

        // Keys are read through ControlFreak2, so they work only while aboard.
        if (ControlFreak2.CF2Input.GetKeyDown(StartEngi) && inboat == true)
        {

            StartEngine();
        }

        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.M) && inboat == true)
        {
            StopEngine();
        }

        if (BoatFuel >= 1)
        {
            FuelInTank = true;
        }

        // At zero, StopEngine runs every frame, whether the player is aboard or not.
        if (BoatFuel <= 0)
        {
            BoatFuel = 0;
            FuelInTank = false;
            StopEngine();
        }

        // The cap is a literal 100, separate from maxBoatFuel.
        if (BoatFuel >= 100)
        {
            BoatFuel = 100;
           FuelInTank = true;
        }

        // Fuel between 0 and 1 matches neither check, so the message keeps its last state.
        if (BoatFuel <= 0 && inboat == true)
        {
            FuelFillMsg.SetActive(true);
        }
        if (BoatFuel >= 1 && inboat == true)
        {
            FuelFillMsg.SetActive(false);
        }

        // The idle burn applies whenever the ignition is on, and a speed band adds to it. At 50
        // km/h the burn is 0.01 plus 0.04, which is 0.05 per second, so 100 units last 2000 s.
        // Speeds below 2 km/h, or in the gaps 30–31, 61–62 and 78–80 km/h, burn only the idle
        // rate.
        if (IgnitionOn == true)
        {
            BoatFuel = BoatFuel - Time.deltaTime * 0.01f;
           
            UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);
        }

        if (IgnitionOn == true && speed >= 2 && speed <= 30)
        {
            BoatFuel = BoatFuel - Time.deltaTime * 0.03f;
            UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);
        }

        if (IgnitionOn == true && speed >= 31 && speed <= 61)
        {
            BoatFuel = BoatFuel - Time.deltaTime * 0.04f;
            UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);
        }

        if (IgnitionOn == true && speed >= 62 && speed <= 78)
        {
            BoatFuel = BoatFuel - Time.deltaTime * 0.05f;
            UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);
        }

        if (IgnitionOn == true && speed >= 80)
        {
            BoatFuel = BoatFuel - Time.deltaTime * 0.08f;
            UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);
        }
    }

    public void StartEngine()
    {
        // At least 1 unit is needed to start; below that only IgnitionOn is cleared and the
        // buttons stay as they are.
        if (BoatFuel >= 1)
        {
            IgnitionStartBtn.SetActive(false);
            IgnitionStopBtn.SetActive(true);
            Boat.GetComponent<BoatController>().canControl = true;
            Boat.GetComponent<AudioSource>().enabled = true;
            IgnitionOn = true;
        } else
        {
            IgnitionOn = false;
        }
    }
    public void StopEngine()
    {
        IgnitionStartBtn.SetActive(true);
        IgnitionStopBtn.SetActive(false);

        IgnitionOn = false;


        Boat.GetComponent<BoatController>().canControl = false;
        Boat.GetComponent<AudioSource>().enabled = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        OwnsBoat = PlayerPrefs.GetInt("OwnsBoat");
        if (other.tag == "Player")
        {
            insideTrigger = true;
            // A value other than 1 or 0 shows neither the button nor the message.
            if (OwnsBoat == 1)
            {
                EnterBoatBtn.SetActive(true);
            } else
           if (other.tag == "Player" && OwnsBoat == 0)
            {
                EnterBoatBtn.SetActive(false);
                dontownboat.SetActive(true);
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            EnterBoatBtn.SetActive(false);
            dontownboat.SetActive(false);
        }
    }

    /// <summary>
    /// Swaps the visible in-boat player object and the two torch buttons; torchoff is the exact
    /// inverse.
    /// </summary>
    public void torchon()
    {
        inboatplayer.SetActive(false);
        inboatplayer1.SetActive(true);
        BoatTorchbtn1.SetActive(true);
        BoatTorchbtn2.SetActive(false);
    }
    public void torchoff()
    {
        inboatplayer.SetActive(true);
        inboatplayer1.SetActive(false);
        BoatTorchbtn1.SetActive(false);
        BoatTorchbtn2.SetActive(true);

    }


    public void EnterBoat()
    {
        // Saved so that Start calls EnterBoat again on the next load.
        SavePlayerInBoat = 1;
        PlayerPrefs.SetInt("SavePlayerInBoat", SavePlayerInBoat);
        SavePlayerInBoat = PlayerPrefs.GetInt("SavePlayerInBoat");

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().invehicle = true;
        AdvancedPlayerMobile.transform.parent = Boat.transform;

        AdvancedPlayerMobile.transform.position = PlayerPlacement.transform.position;

        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = false;
        // Stamina checking is also paused while aboard, and ExitBoat turns it back on.
        AdvancedPlayerMobile.GetComponent<CheckStamina>().enabled = false;


        AdvancedPlayerMobile.GetComponent<AudioListener>().enabled = false;

        inboatplayer.SetActive(true);
        BoatTorchbtn1.SetActive(false);
        BoatTorchbtn2.SetActive(true);
        BoatFuelBar.GetComponent<Image>().enabled = true;
        fuelBar.GetComponent<Image>().enabled = true;
        fuelTxt.GetComponent<Text>().enabled = true;
        UltimateStatusBar.UpdateStatus("BoatFuel", BoatFuel, maxBoatFuel);


        // Boarding only shows the start button; canControl stays false until StartEngine finds
        // fuel.
        IgnitionStartBtn.SetActive(true);
        inboat = true;
        EnterBoatBtn.SetActive(false);
        // ExitBoat runs these two loops in reverse, so the object lists must not change while
        // aboard.
        for (int i = 0; i < stufftodisable.Length; ++i)
        {
            stufftodisable[i].SetActive(false);
        }

        for (int i = 0; i < stufftoenable.Length; ++i)
        {
            stufftoenable[i].SetActive(true);
        }
    }

    public void ExitBoat()
    {
        SavePlayerInBoat = 0;
        PlayerPrefs.SetInt("SavePlayerInBoat", SavePlayerInBoat);
        SavePlayerInBoat = PlayerPrefs.GetInt("SavePlayerInBoat");
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().invehicle = false;
        // Control, engine sound and, below, IgnitionOn are switched off, so no fuel burns after
        // the player leaves.
        Boat.GetComponent<BoatController>().canControl = false;
        Boat.GetComponent<AudioSource>().enabled = false;
        AdvancedPlayerMobile.transform.parent = null;

        AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = true;
        AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = true;
        AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = true;
        AdvancedPlayerMobile.GetComponent<AudioListener>().enabled = true;
        AdvancedPlayerMobile.GetComponent<CheckStamina>().enabled = true;



        inboatplayer.SetActive(false);
        inboatplayer1.SetActive(false);
        BoatTorchbtn1.SetActive(false);
        BoatTorchbtn2.SetActive(true);
        // Fuel UI is hidden again; FuelFiller or the next EnterBoat turns it back on.
        BoatFuelBar.GetComponent<Image>().enabled = false;
        fuelBar.GetComponent<Image>().enabled = false;
        fuelTxt.GetComponent<Text>().enabled = false;

        inboat = false;
        FuelFillMsg.SetActive(false);
        IgnitionOn = false;
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = true;
        for (int i = 0; i < stufftoenable.Length; ++i)
        {
            stufftoenable[i].SetActive(false);
        }

        for (int i = 0; i < stufftodisable.Length; ++i)
        {
            stufftodisable[i].SetActive(true);
        }
    }




}
