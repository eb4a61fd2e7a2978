/*
 * Checks the saved MineRock flag at startup; a 0 or missing value triggers BreakaRock on the
 * missioncanvas CraftingMissions, and the component then turns itself off either way.
 */
using UnityEngine;

public class MissionCheckBreakRock : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int MineRock;

    private void Start()
    {
        MineRock = PlayerPrefs.GetInt("MineRock");
        if (MineRock == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().BreakaRock();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
