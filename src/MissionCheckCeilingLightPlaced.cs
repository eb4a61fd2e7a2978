/*
 * At startup reads BuildCeilingLight from PlayerPrefs; when it is 0, the default for a missing
 * key, it calls PlaceCeilingLight on the missioncanvas CraftingMissions, then always disables
 * itself.
 */
using UnityEngine;

public class MissionCheckCeilingLightPlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildCeilingLight;

    private void Start()
    {
        BuildCeilingLight = PlayerPrefs.GetInt("BuildCeilingLight");
        if (BuildCeilingLight == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceCeilingLight();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
