/*
 * Reads the saved BuildFoundation flag once; when it is 0, also the default for a missing key, it
 * calls PlaceFoundation on the missioncanvas CraftingMissions and disables itself either way.
 */
using UnityEngine;

public class MissionCheckFoundationPlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildFoundation;

    private void Start()
    {
        BuildFoundation = PlayerPrefs.GetInt("BuildFoundation");
        if (BuildFoundation == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceFoundation();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
