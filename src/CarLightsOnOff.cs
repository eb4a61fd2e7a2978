/*
 * Switches a car's light objects between two states: lightson shows CarLights and CarLightsOn and
 * hides CarLightsOff, and lightsoff does the reverse.
 */
using UnityEngine;

public class CarLightsOnOff : MonoBehaviour
{
	public GameObject CarLights;
	public GameObject CarLightsOn;
	public GameObject CarLightsOff;

    void Start()
	{
		
	}


	public void lightson()
	{
		CarLights.SetActive (true);
		CarLightsOn.SetActive (true);
		CarLightsOff.SetActive (false);
	}

	public void lightsoff()
	{
		CarLights.SetActive (false);
		CarLightsOn.SetActive (false);
		CarLightsOff.SetActive (true);
	}
}
