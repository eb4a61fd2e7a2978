/*
 * Reads BuildWorkBench from PlayerPrefs at startup; a 0 or missing value calls PlaceWorkBench on
 * the CraftingMissions of the missioncanvas-tagged object, and the component then always disables
 * itself.
 */
using UnityEngine;

public class MissionCheckPlaceWorkbench : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildWorkBench;

    private void Start()
    {
        BuildWorkBench = PlayerPrefs.GetInt("BuildWorkBench");
        if (BuildWorkBench == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceWorkBench();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
