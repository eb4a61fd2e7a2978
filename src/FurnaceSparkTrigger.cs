/*
 * Lights the furnace when a bow drill touches this trigger while the Furnace holds all five logs,
 * and switches between the player's cameras and a furnace camera. opendoor disables the cameras
 * found by the names FPSCamera and WeaponCamera and activates FurnaceCamera; closedoor reverses
 * that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FurnaceSparkTrigger : MonoBehaviour
{
    public GameObject bowdrillpos;
    public GameObject SmeltFurnace;
    public GameObject FurnaceCamera;
    public GameObject Blacksmith;
    public GameObject furnacedooropen;
    public GameObject furnacedoorclose;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Sparking needs the full five logs. SparkFurnace only sets the burn flag, and
        // Furnace.Update does the lighting, draining and display.
        if (other.tag == "BowDrill" && SmeltFurnace.GetComponent<Furnace>().WoodInFurnace == 5)
        {
            SmeltFurnace.GetComponent<Furnace>().SparkFurnace();
        }
    }

    public void opendoor()
    {
        // Both cameras are looked up by name on each call, so active objects with exactly these
        // names must exist in the scene.
        GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
        GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
        FurnaceCamera.SetActive(true);
    }
    public void closedoor()
    {
        GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
        GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
        FurnaceCamera.SetActive(false);
    }

    /// <summary>
    /// Waits six seconds in all: it sparks the furnace after four and restores the player cameras
    /// after six.
    /// </summary>
    IEnumerator showplayer()
    {

        yield return new WaitForSeconds(2f);

        yield return new WaitForSeconds(2f);

        SmeltFurnace.GetComponent<Furnace>().SparkFurnace();

        yield return new WaitForSeconds(2f);

        closedoor();
        StopCoroutine(showplayer());
    }
} //End Script
