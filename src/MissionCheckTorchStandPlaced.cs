/*
 * Reads BuildTorchStand from PlayerPrefs once; if it is 0 or missing, it calls PlaceTorchStand on
 * the CraftingMissions of the missioncanvas-tagged object, then always turns itself off.
 */
using UnityEngine;

public class MissionCheckTorchStandPlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildTorchStand;

    private void Start()
    {
        BuildTorchStand = PlayerPrefs.GetInt("BuildTorchStand");
        if (BuildTorchStand == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceTorchStand();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
