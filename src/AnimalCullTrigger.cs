/*
 * Shows an animal's skinned mesh only while some Player or Truck collider is inside this trigger,
 * and keeps it hidden from the start if none is.
 */
using UnityEngine;

public class AnimalCullTrigger : MonoBehaviour {

	public bool insideTrigger;
	public GameObject Animalrender;
	/// <summary>
	/// Count of Player and Truck colliders now inside, e.g. both enter gives 2, then one exits
	/// leaving 1 so the mesh stays on.
	/// </summary>
	int inside;

	void Start () {

		if (!insideTrigger) {
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}
	}


	void OnTriggerEnter (Collider other) {
		if(other.tag == "Player") {
			inside++;
			insideTrigger = true;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}		
		if(other.tag == "Truck") {
			inside++;
			insideTrigger = true;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}		
	}
	void OnTriggerExit (Collider other) {
		if(other.tag == "Player") {
			insideTrigger = --inside > 0;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = insideTrigger;
		}		
		// The mesh is hidden when the last Player or Truck inside leaves.
		if(other.tag == "Truck") {
			insideTrigger = --inside > 0;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = insideTrigger;
		}		
	}
}
