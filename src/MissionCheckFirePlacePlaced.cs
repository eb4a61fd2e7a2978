/*
 * Checks BuildFirePlace in PlayerPrefs at startup; a 0 or missing value calls PlaceFirePlace on
 * the missioncanvas CraftingMissions, which must then exist, and the component always disables
 * itself.
 */
using UnityEngine;

public class MissionCheckFirePlacePlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildFirePlace;

    private void Start()
    {
        BuildFirePlace = PlayerPrefs.GetInt("BuildFirePlace");
        if (BuildFirePlace == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceFirePlace();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
