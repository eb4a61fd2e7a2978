/*
 * Reads the saved ChopTree flag once; if it is 0 or missing, it calls ChopaTree on the
 * CraftingMissions of the missioncanvas-tagged object, and it disables itself in both cases.
 */
using UnityEngine;

public class MissionCheckChopTree : MonoBehaviour
{
    private GameObject Missions;

    public int ChopTree;

    private void Start()
    {
        ChopTree = PlayerPrefs.GetInt("ChopTree");
        if (ChopTree == 0)
        {
            Missions = GameObject.FindWithTag("missioncanvas");
            Missions.GetComponent<CraftingMissions>().ChopaTree();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
