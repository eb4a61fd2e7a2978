/*
 * Reads the saved BuildBed flag once; if it is 0 or missing, it calls PlaceBed on the
 * CraftingMissions of the missioncanvas-tagged object, then disables itself in both cases.
 */
using UnityEngine;

public class MissionCheckBedPlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildBed;

    private void Start()
    {
        BuildBed = PlayerPrefs.GetInt("BuildBed");
        if (BuildBed == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceBed();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
