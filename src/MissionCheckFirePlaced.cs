/*
 * Reads the saved BuildFire flag once at startup; when it is 0 or missing, it calls PlaceFire on
 * the missioncanvas CraftingMissions, then disables itself either way.
 */
using UnityEngine;

public class MissionCheckFirePlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildFire;

    private void Start()
    {
        BuildFire = PlayerPrefs.GetInt("BuildFire");
        if (BuildFire == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceFire();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
