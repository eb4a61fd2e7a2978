/*
 * Completes the cook-fish mission when this object starts, if the saved CookFish flag is 0,
 * through the CraftingMissions on the object tagged "missioncanvas".
 */
using UnityEngine;


public class FishCooked : MonoBehaviour
{
	int CookFish;
	GameObject MissionCanvas;


	void Start ()
	{
		CookFish = PlayerPrefs.GetInt ("CookFish");
		if (CookFish == 0) {
			MissionCanvas = GameObject.FindWithTag ("missioncanvas");
			MissionCanvas.GetComponent<CraftingMissions> ().CookaFish ();
		}
	}
}
