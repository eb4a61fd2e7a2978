/*
 * Checks the saved BuildTable flag once; if it is 0 or missing, it calls PlaceTable on the
 * missioncanvas CraftingMissions, and it disables itself in both cases.
 */
using UnityEngine;

public class MissionCheckPlaceTable : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildTable;

    private void Start()
    {
        BuildTable = PlayerPrefs.GetInt("BuildTable");
        if (BuildTable == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceTable();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
