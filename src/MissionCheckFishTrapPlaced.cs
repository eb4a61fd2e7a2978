/*
 * At startup checks BuildFishTrap in PlayerPrefs; a 0 or missing value calls PlaceFishTrap on the
 * CraftingMissions of the missioncanvas-tagged object, and the component then always turns itself
 * off.
 */
using UnityEngine;

public class MissionCheckFishTrapPlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildFishTrap;

    private void Start()
    {
        BuildFishTrap = PlayerPrefs.GetInt("BuildFishTrap");
        if (BuildFishTrap == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceFishTrap();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
