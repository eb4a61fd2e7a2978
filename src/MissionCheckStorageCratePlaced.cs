/*
 * At startup checks the saved BuildStorageCrate flag; when it is 0, also the default for a missing
 * key, it calls PlaceStorageCrate on the missioncanvas CraftingMissions and disables itself either
 * way.
 */
using UnityEngine;

public class MissionCheckStorageCratePlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildStorageCrate;

    private void Start()
    {
        BuildStorageCrate = PlayerPrefs.GetInt("BuildStorageCrate");
        if (BuildStorageCrate == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceStorageCrate();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
