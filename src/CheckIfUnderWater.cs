/*
 * Switches a scene between surface and underwater presentation and adjusts a truck's physics as it
 * enters water. Trigger callbacks set truckinwater when a Truck-tagged collider enters or leaves
 * this object. Each frame, Update compares the camera and pickup heights with the
 * AboveWaterSurface height. truckundnwater is latched true whenever the pickup is below that
 * height and is cleared only by CarAboveWater. Update runs its blocks in a fixed order, so a later
 * block that toggles the same effects overrides an earlier one within the same frame.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

public class CheckIfUnderWater : MonoBehaviour
{
    /// <summary>
    /// The truck whose Rigidbody gravity and mass are changed and whose height decides
    /// truckundnwater; it needs a Rigidbody component.
    /// </summary>
    public GameObject pickup;
    public GameObject CarUnderWaterFog;
    public GameObject AdvancedPlayerMobile;
    public GameObject FPSCamera;
    public GameObject AboveWaterSurface;
    public GameObject UnderWaterSurface;
    public GameObject UnderWaterFog;
    public GameObject UnderWaterAudio;
    public GameObject Ambiance;
    public GameObject BubblesParticle;
    public GameObject AirBar;
    public GameObject AirTxt;
    public GameObject SimpleStatusBar;
    public GameObject EnterTrigger;
    public bool truckundnwater;
    public bool truckinwater;
    /// <summary>
    /// Never assigned in this class, yet it gates the splash sounds and the diving branch.
    /// </summary>
    public bool playerinwater;
    public AudioSource splash1;
    public AudioSource splash;


    void Start()

    {

    }


    void Update()
    {
        // Rigidbody settings persist between frames, so each case writes both values. When
        // truckinwater is false but truckundnwater is still true, no case matches and the previous
        // gravity and mass stay.
        if (truckinwater == false && truckundnwater == false)

        {
            pickup.GetComponent<Rigidbody>().useGravity = true;
            pickup.GetComponent<Rigidbody>().mass = 1500;


        }

        // Example: the pickup is below the surface while inside the trigger, so both flags are
        // true, gravity is switched off and mass rises from 1500 to 2500.
        if (truckinwater == true && truckundnwater == true)
        {
            pickup.GetComponent<Rigidbody>().useGravity = false;
            pickup.GetComponent<Rigidbody>().mass = 2500;

        }

        if (truckinwater == true && truckundnwater == false)
        {

            pickup.GetComponent<Rigidbody>().useGravity = true;
            pickup.GetComponent<Rigidbody>().mass = 1500;



        }











        // The AirBar image doubles as the underwater indicator, so splashes only start while it is
        // hidden. A nonzero axis while the bar is shown leaves the sound in whatever state it had.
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



        // Comparisons are strict, so a camera exactly at the surface height matches neither this
        // branch nor the restore block below, and the effects keep their last state.
        if (FPSCamera.transform.position.y < AboveWaterSurface.transform.position.y && playerinwater == true)

        {

            BubblesParticle.SetActive(true);
            UnderWaterAudio.SetActive(true);
            UnderWaterSurface.SetActive(true);
            UnderWaterFog.SetActive(true);
            Ambiance.SetActive(false);
            AboveWaterSurface.GetComponent<MeshRenderer>().enabled = false;
            AboveWaterSurface.GetComponent<AudioSource>().enabled = false;
            SimpleStatusBar.GetComponent<Image>().enabled = true;
            AirBar.GetComponent<Image>().enabled = true;
            AirTxt.GetComponent<Text>().enabled = true;


            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().UnderWater();

        }

        else

        if (truckinwater == true && EnterTrigger.GetComponent<EnterPickup>().incar == true)
        {

            // Reached only when the diving branch did not run; CarUnderWater still checks the
            // pickup height before switching anything.
            CarUnderWater();


        }


        // Restores surface effects when the camera is above the surface and the player is flagged
        // out of water or is not driving the truck.
        if (FPSCamera.transform.position.y > AboveWaterSurface.transform.position.y && (playerinwater == false || EnterTrigger.GetComponent<EnterPickup>().incar == false))

        {

            CarUnderWaterFog.SetActive(false);
            BubblesParticle.SetActive(false);
            UnderWaterAudio.SetActive(false);
            UnderWaterSurface.SetActive(false);
            UnderWaterFog.SetActive(false);
            Ambiance.SetActive(true);
            AboveWaterSurface.GetComponent<MeshRenderer>().enabled = true;
            AboveWaterSurface.GetComponent<AudioSource>().enabled = true;
            SimpleStatusBar.GetComponent<Image>().enabled = false;
            AirBar.GetComponent<Image>().enabled = false;
            AirTxt.GetComponent<Text>().enabled = false;

            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().HeadAbovewater();




        }

        // A truck out of the water comes back up whatever the camera height, when no swimmer is
        // flagged or the truck is still marked under.
        if (truckinwater == false && (playerinwater == false || truckundnwater == true))
        {

            CarAboveWater();


        }




        // Latches the flag even when CarUnderWater is not called, so the physics block at the top
        // of the next frame sees it. For example, a pickup at y 2 with the surface at y 5 sets it
        // true.
        if (pickup.transform.position.y < AboveWaterSurface.transform.position.y)
        {

            truckundnwater = true;


        }









    }

    /// <summary>
    /// Unlike the diving branch, this also enables CarUnderWaterFog and sets truckundnwater. It
    /// does nothing while the pickup is at or above the surface.
    /// </summary>
    public void CarUnderWater()
    {

        if (pickup.transform.position.y < AboveWaterSurface.transform.position.y)
        {
            truckundnwater = true;
            CarUnderWaterFog.SetActive(true);
            BubblesParticle.SetActive(true);
            UnderWaterAudio.SetActive(true);
            UnderWaterSurface.SetActive(true);
            UnderWaterFog.SetActive(true);
            Ambiance.SetActive(false);
            AboveWaterSurface.GetComponent<MeshRenderer>().enabled = false;
            AboveWaterSurface.GetComponent<AudioSource>().enabled = false;
            SimpleStatusBar.GetComponent<Image>().enabled = true;
            AirBar.GetComponent<Image>().enabled = true;
            AirTxt.GetComponent<Text>().enabled = true;

            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().UnderWater();






        }

    }

    /// <summary>
    /// The only place truckundnwater is cleared, and only once the pickup rises strictly above the
    /// surface; until then the truck stays marked as under water.
    /// </summary>
    public void CarAboveWater()
    {


        if (pickup.transform.position.y > AboveWaterSurface.transform.position.y)

        {
            truckundnwater = false;
            CarUnderWaterFog.SetActive(false);
            BubblesParticle.SetActive(false);
            UnderWaterAudio.SetActive(false);
            UnderWaterSurface.SetActive(false);
            UnderWaterFog.SetActive(false);
            Ambiance.SetActive(true);
            AboveWaterSurface.GetComponent<MeshRenderer>().enabled = true;
            AboveWaterSurface.GetComponent<AudioSource>().enabled = true;
            SimpleStatusBar.GetComponent<Image>().enabled = false;
            AirBar.GetComponent<Image>().enabled = false;
            AirTxt.GetComponent<Text>().enabled = false;

            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().HeadAbovewater();






        }



    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Truck")

        {
            truckinwater = true;


        }




    }

    /// <summary>
    /// A single Truck-tagged exit clears the flag, even if another Truck-tagged collider is still
    /// inside.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Truck")

        {
            truckinwater = false;


        }




    }























}
