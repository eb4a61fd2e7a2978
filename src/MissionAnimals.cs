/*
 * At start, activates every mission animal, but only if MissionNpc's Emerald_Animal_AI is enabled.
 */
using UnityEngine;

public class MissionAnimals : MonoBehaviour {

	public GameObject[] Missionanimals;
	public GameObject MissionNpc;
	// Use this for initialization
	void Start () {
		if(MissionNpc.GetComponent<Emerald_Animal_AI>().enabled == true){
			foreach(GameObject animal in Missionanimals){
				animal.SetActive(true);
			}
		}
	}
}
