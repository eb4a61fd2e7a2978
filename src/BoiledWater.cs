/*
 * On start, if the saved BoilWater value is zero or unset, finds the mission canvas by tag and
 * calls its BoilsomeWater step.
 */
using UnityEngine;

public class BoiledWater : MonoBehaviour {

    private int BoilWater;

    private GameObject MissionCanvas;
	// Use this for initialization
	void Start () {
        BoilWater = PlayerPrefs.GetInt("BoilWater");
        if (BoilWater == 0)
        {
        MissionCanvas = GameObject.FindWithTag("missioncanvas");
        MissionCanvas.GetComponent<CraftingMissions>().BoilsomeWater();
        }
        
    }
}
