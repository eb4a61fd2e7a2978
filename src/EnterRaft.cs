/*
 * Moves the object tagged "Player" onto a raft and back again. While the player is inside the
 * trigger, the enter button is shown. EnterBoat parents the player to the boat, places it at a set
 * point, turns off its walking control, HUD, footstep effects, audio listener and first child, and
 * hands control to the boat camera and controller. ExitBoat undoes each of these steps, so the two
 * calls are meant to alternate. The player and the canvas are found by tag in Start.
 */
using UnityEngine;

public class EnterRaft : MonoBehaviour
{
    public GameObject Boat;
    public GameObject EnterBoatBtn;
    private GameObject AdvancedPlayerMobile;
    public GameObject PlayerPlacement;
    public GameObject inboatplayer1;
    public GameObject inboatplayer;
    public bool insideTrigger;
    public KeyCode InteractionKey = KeyCode.E;
    private GameObject GameCanvas;
    public GameObject Boatcontrol;
    public GameObject Boatcam;
    public float speed = 0;
    public bool inboat;
    public int isgameloadedfrommenu;
    public int SavePlayerInRaft;

    void Start()
    {

        isgameloadedfrommenu = PlayerPrefs.GetInt("isgameloadedfrommenu");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        AdvancedPlayerMobile = GameObject.FindWithTag("Player");
    }

        private void OnTriggerEnter(Collider other)
    {
        // Only colliders tagged "Player" show or hide the button; any other collider is ignored.
        if (other.tag == "Player")
        {
            insideTrigger = true;
            EnterBoatBtn.SetActive(true);

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            EnterBoatBtn.SetActive(false);

        }
    }




    public void EnterBoat()
    {
        Boatcam.SetActive(true);
        // ExitBoat reactivates child index 0, so the player's child order must stay the same while
        // aboard.
        AdvancedPlayerMobile.transform.GetChild(0).gameObject.SetActive(false);
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().invehicle = true;
        // Once parented, the player moves with the boat; it is then snapped to PlayerPlacement's
        // world position.
        AdvancedPlayerMobile.transform.parent = Boat.transform;

        AdvancedPlayerMobile.transform.position = PlayerPlacement.transform.position;
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = false;

        AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = false;

        // Unity expects one active AudioListener, so the player's listener stays off for the ride
        // and ExitBoat restores it.
        AdvancedPlayerMobile.GetComponent<AudioListener>().enabled = false;

        AdvancedPlayerMobile.GetComponent<DisableEnableTouchController>().inactive();

        inboatplayer.SetActive(true);
        inboat = true;
        EnterBoatBtn.SetActive(false);
        Boatcontrol.SetActive(true);
        // Detached so the controls do not move with the boat while active; ExitBoat parents them
        // back before deactivating them.
        Boatcontrol.transform.parent = null;
        Boat.GetComponent<BoatController>().canControl = true;
    }

    public void ExitBoat()
    {

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().invehicle = false;
        Boat.GetComponent<BoatController>().canControl = false;
        Boat.GetComponent<AudioSource>().enabled = false;
        AdvancedPlayerMobile.transform.parent = null;
        AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = true;
        AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = true;

        AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = true;

        AdvancedPlayerMobile.GetComponent<AudioListener>().enabled = true;

        AdvancedPlayerMobile.transform.GetChild(0).gameObject.SetActive(true);

        Boatcam.SetActive(false);
        inboatplayer.SetActive(false);
        // Both in-boat player objects are hidden, whichever one was showing.
        inboatplayer1.SetActive(false);
        Boatcontrol.transform.parent = Boat.transform;
        Boatcontrol.SetActive(false);
        inboat = false;
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = true;

        AdvancedPlayerMobile.GetComponent<DisableEnableTouchController>().active();

    }



}
