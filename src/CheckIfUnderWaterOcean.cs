/*
 * Swaps an ocean between surface and underwater presentation by comparing the camera height with
 * AboveWaterSurface each frame. It also plays splash sounds while the player moves at the surface.
 * NewWaterAbove and NewWaterUnder are toggled as a pair, so only one of them is active.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

public class CheckIfUnderWaterOcean : MonoBehaviour
{
    public GameObject AdvancedPlayerMobile;
    public GameObject FPSCamera;
    public GameObject AboveWaterSurface;
    public GameObject UnderWaterSurface;
    public GameObject UnderWaterFog;
    public GameObject UnderWaterAudioOcean;
    public GameObject BubblesParticle;
    public GameObject AirBar;
    public GameObject AirTxt;
    public GameObject SimpleStatusBar;
    public bool truckundnwater;
    public bool truckinwater;
    public bool playerinwater;
    public AudioSource splash1;
    public AudioSource splash;
    public GameObject NewWaterAbove;
    public GameObject NewWaterUnder;






    void Start()

    {

    }


    void Update()
    {





        // Splashes start only while the AirBar image is hidden, which the blocks below use as the
        // underwater indicator. A zero axis always silences them.
        if (CF2Input.GetAxisRaw("Horizontal") != 0 && AirBar.GetComponent<Image>().enabled == false && playerinwater == true)
        {
            splash.GetComponent<AudioSource>().enabled = true;

        }

        if (CF2Input.GetAxisRaw("Horizontal") == 0)
        {

            splash.GetComponent<AudioSource>().enabled = false;
        }



        if (CF2Input.GetAxisRaw("Vertical") != 0 && AirBar.GetComponent<Image>().enabled == false && playerinwater == true)
        {
            splash1.GetComponent<AudioSource>().enabled = true;

        }

        if (CF2Input.GetAxisRaw("Vertical") == 0)
        {

            splash1.GetComponent<AudioSource>().enabled = false;
        }





        // Entering requires playerinwater, but leaving does not: any camera above the surface runs
        // the restore block below.
        if (FPSCamera.transform.position.y < AboveWaterSurface.transform.position.y && playerinwater == true)

        {
            BubblesParticle.SetActive(true);
            UnderWaterAudioOcean.SetActive(true);
            UnderWaterSurface.SetActive(true);
            UnderWaterFog.SetActive(true);
      
            // These two are always set opposite to each other, and the restore block sets them
            // back the other way round.
            NewWaterAbove.SetActive(false);
            NewWaterUnder.SetActive(true);
            AboveWaterSurface.GetComponent<MeshRenderer>().enabled = false;
            AboveWaterSurface.GetComponent<AudioSource>().enabled = false;
            SimpleStatusBar.GetComponent<Image>().enabled = true;
            AirBar.GetComponent<Image>().enabled = true;
            AirTxt.GetComponent<Text>().enabled = true;


            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().UnderWater();

        }




        // Both sides use strict comparisons, so a camera exactly at the surface height runs
        // neither branch and keeps the previous state.
        if (FPSCamera.transform.position.y > AboveWaterSurface.transform.position.y)
        {

          
            BubblesParticle.SetActive(false);
            UnderWaterAudioOcean.SetActive(false);
            UnderWaterSurface.SetActive(false);

            NewWaterAbove.SetActive(true);
            NewWaterUnder.SetActive(false);
            UnderWaterFog.SetActive(false);
            AboveWaterSurface.GetComponent<MeshRenderer>().enabled = true;
            AboveWaterSurface.GetComponent<AudioSource>().enabled = true;
            SimpleStatusBar.GetComponent<Image>().enabled = false;
            AirBar.GetComponent<Image>().enabled = false;
            AirTxt.GetComponent<Text>().enabled = false;

            // Like UnderWater above, this is called on every frame the condition holds, not only
            // when the camera crosses the surface.
            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().HeadAbovewater();

        }

        else

      if (truckinwater == false && playerinwater == false)
        {

            


        }








    }








    /// <summary>
    /// Truck-tagged colliders set truckinwater on entry and clear it on exit.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Truck")

        {
            truckinwater = true;


        }




    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Truck")

        {
            truckinwater = false;


        }




    }























}
