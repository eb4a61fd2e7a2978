/*
 * At startup reads the saved BuildAnimalTrap flag; when it is 0, also the default for a missing
 * key, it calls PlaceAnimalTrap on the missioncanvas CraftingMissions, and it disables itself
 * either way.
 */
using UnityEngine;

public class MissionCheckAnimalTrapPlaced : MonoBehaviour
{
    private GameObject MissionCanvas;

    public int BuildAnimalTrap;

    private void Start()
    {
        BuildAnimalTrap = PlayerPrefs.GetInt("BuildAnimalTrap");
        if (BuildAnimalTrap == 0)
        {
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            MissionCanvas.GetComponent<CraftingMissions>().PlaceAnimalTrap();
            enabled = false;
        }
        else
        {
            enabled = false;
        }
    }
}
