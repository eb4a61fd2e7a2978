/*
 * Switches fishing mode as a whole. OpenFishing enables the player's QM_Fishing component and
 * activates every object in Fishingobjs, and CloseFishing disables and deactivates the same set.
 */
using UnityEngine;

public class FishingModeController : MonoBehaviour
{
    public GameObject[] Fishingobjs;

    public GameObject player;

    void Start()
    {

    }

    public void OpenFishing()
    {
        player.GetComponent<QM_Fishing>().enabled = true;
        foreach (GameObject fishingObj in Fishingobjs)
        {
            fishingObj.SetActive(true);

        }
    }

    public void CloseFishing()
    {
        player.GetComponent<QM_Fishing>().enabled = false;
        foreach (GameObject fishingObj in Fishingobjs)
        {
            fishingObj.SetActive(false);

        }
    }
} //End Script
