/*
 * Checks BuildFurnace in PlayerPrefs at startup; if it is 0 or missing, it calls PlaceFurnace on
 * the missioncanvas CraftingMissions, then disables itself in both cases.
 */
using UnityEngine;

public class MissionCheckFurnacePlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildFurnace;

    private void Start()
    {
        BuildFurnace = PlayerPrefs.GetInt("BuildFurnace");
        if (BuildFurnace == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceFurnace();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
