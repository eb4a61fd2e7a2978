/*
 * At startup reads BuildSleepingBag from PlayerPrefs; when it is 0, the default for a missing key,
 * it calls PlaceSleepingBag on the missioncanvas CraftingMissions, then disables itself either
 * way.
 */
using UnityEngine;

public class MissionCheckPlaceSleepingBag : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildSleepingBag;

    private void Start()
    {
        BuildSleepingBag = PlayerPrefs.GetInt("BuildSleepingBag");
        if (BuildSleepingBag == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceSleepingBag();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
