/*
 * Keeps the campfire's BoilWaterTrigger in step with whether a pot sits at CkPos4. Update checks
 * CkPos4's child count every frame. Zero children disables the boil trigger and clears FireHasPot,
 * exactly one enables it and sets the flag, and any other count leaves both unchanged.
 * OnTriggerEnter snaps an entering MetalPot onto CkPos4 unless droppot is set. takepot hides pot
 * and detaches CkPos4's children, so the next Update sees zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CookingPotTrigger : MonoBehaviour
{
    public GameObject pot;
    public GameObject DynamicCampFire;
    public GameObject CkPos4;

    public bool droppot;

    void Start()
    {

    }

    void Update()
    {
        if (CkPos4.transform.childCount == 0)
        {
            DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = false;
            DynamicCampFire.GetComponent<BoilWaterTrigger>().FireHasPot = false;
        }
        else if (CkPos4.transform.childCount == 1)
        {
            DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = true;
            DynamicCampFire.GetComponent<BoilWaterTrigger>().FireHasPot = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "MetalPot" && !droppot)
        {
            DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = true;
            DynamicCampFire.GetComponent<BoilWaterTrigger>().FireHasPot = true;
            other.transform.position = CkPos4.transform.position;
            other.transform.rotation = CkPos4.transform.rotation;
            // Parenting is what Update counts: without it the child count stays zero, and the next
            // frame switches the boil trigger back off.
            other.transform.parent = CkPos4.transform;
        }
    }

    public void takepot()
    {
        pot.SetActive(false);
        DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = false;
        CkPos4.SetActive(true);
        // DetachChildren leaves the pot where it is but unparents it; FireHasPot is not cleared
        // here because Update clears it when it reads the zero count next frame.
        CkPos4.transform.DetachChildren();
    }
} //End Script
