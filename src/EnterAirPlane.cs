/*
 * Seats the player in the airplane at start and lets it leave again. Start parents the player to
 * the plane, turns off its movement, HUD, footstep, stamina and audio listener components, and
 * swaps the two object sets. ExitPlane and ExitPlaneSkip undo this, and the skip variant also
 * teleports the player to SkipPos. Each exit method starts a one-second coroutine that restores
 * input and hides the buttons.
 */
using UnityEngine;
using System.Collections;

public class EnterAirPlane : MonoBehaviour {
  public GameObject[] stufftodisable;
    public GameObject[] stufftoenable;
    public GameObject AirPlane;
    public GameObject ExitPlaneBtn;
    public GameObject AdvancedPlayerMobile;
    public GameObject SkipPos;
    public GameObject SkipBtn;
    public GameObject Clouds;


	// Use this for initialization
	void Start () {
        // As a child of the plane, the player rides along as the plane moves. With its controller
        // and input off, nothing else moves it.
        AdvancedPlayerMobile.transform.parent = AirPlane.transform;

        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = false;
        AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = false;
        AdvancedPlayerMobile.GetComponent<CheckStamina>().enabled = false;
        AdvancedPlayerMobile.GetComponent<AudioListener>().enabled = false;





        // Both exit methods reverse these two loops, so an object listed in both arrays ends up in
        // the state set by whichever loop runs last.
        foreach (GameObject thing in stufftodisable)
        {
            thing.SetActive(false);
        }
        foreach (GameObject thing2 in stufftoenable)
        {
            thing2.SetActive(true);
        }
    }

    /// <summary>
    /// Skips the flight: unparents the player, places it at SkipPos, restores every component Start
    /// disabled except input, and reverses the object swap.
    /// </summary>
    public void ExitPlaneSkip()
    {
        AdvancedPlayerMobile.transform.parent = null;
        // The player is unparented first so that the new position is not tied to the plane's
        // transform.
        AdvancedPlayerMobile.transform.position = SkipPos.transform.position;

        AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = true;
        AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = true;
        AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = true;
        AdvancedPlayerMobile.GetComponent<AudioListener>().enabled = true;
        AdvancedPlayerMobile.GetComponent<CheckStamina>().enabled = true;

        foreach (GameObject thing in stufftoenable)
        {
            thing.SetActive(false);
        }


        foreach (GameObject thing2 in stufftodisable)
        {
            thing2.SetActive(true);
        }
        // Input comes back one second later in playerinputon1, not here.
        StartCoroutine(playerinputon1());

    }

   /// <summary>
   /// After one second, this turns input back on, hides both buttons, deactivates the plane and
   /// switches off the clouds' AudioSource.
   /// </summary>
   IEnumerator playerinputon1()
    {
        yield return new WaitForSeconds(1f);
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = true;
        StopCoroutine(playerinputon1());
        ExitPlaneBtn.SetActive(false);
        SkipBtn.SetActive(false);
        // Deactivating the plane also deactivates its children, but the player was already
        // unparented in ExitPlaneSkip and stays active.
        AirPlane.SetActive(false);
        Clouds.GetComponent<AudioSource>().enabled = false;
    }

   

    /// <summary>
    /// Works like ExitPlaneSkip, but the player keeps the position where it leaves the plane.
    /// </summary>
    public void ExitPlane()
    {
		AdvancedPlayerMobile.transform.parent = null;


		AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = true;
		AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = true;
		AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = true;
		AdvancedPlayerMobile.GetComponent<AudioListener>().enabled = true;
		AdvancedPlayerMobile.GetComponent<CheckStamina>().enabled = true;

        foreach (GameObject thing in stufftoenable)
        {
            thing.SetActive(false);
        }
        foreach (GameObject thing2 in stufftodisable)
        {
            thing2.SetActive(true);
        }
        StartCoroutine(playerinputon());

    }


    /// <summary>
    /// Same one-second delay as playerinputon1, but the plane and the cloud audio are left running.
    /// </summary>
    IEnumerator playerinputon()
    {
        yield return new WaitForSeconds(1f);
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = true;
        StopCoroutine(playerinputon());
        ExitPlaneBtn.SetActive(false);
        SkipBtn.SetActive(false);
    }

   
  

   

}
