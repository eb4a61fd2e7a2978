/*
 * Reads the saved BuildChair flag once; a 0 or missing value calls PlaceChair on the
 * CraftingMissions of the missioncanvas-tagged object, and the component always turns itself off.
 */
using UnityEngine;

public class MissionCheckPlaceChair : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildChair;

    private void Start()
    {
        BuildChair = PlayerPrefs.GetInt("BuildChair");
        if (BuildChair == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceChair();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
