using UnityEngine;

/// <summary>
/// Shows the animal mesh only while the player or the truck is inside this trigger.
/// </summary>
public class AnimalCullTrigger : MonoBehaviour {

	public bool insideTrigger;
	public GameObject Animalrender;

	void Start () {

		// Set insideTrigger in the inspector to keep the mesh visible at start.
		if (!insideTrigger) {
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}
	}


	void OnTriggerEnter (Collider other) {
		if(other.tag == "Player") {
			insideTrigger = true;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}		
		if(other.tag == "Truck") {
			insideTrigger = true;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = true;
		}		
	}
	void OnTriggerExit (Collider other) {
		if(other.tag == "Player") {
			insideTrigger = false;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}		
		// Any Player or Truck leaving hides the mesh, even if the other is still inside.
		if(other.tag == "Truck") {
			insideTrigger = false;
			Animalrender.GetComponent<SkinnedMeshRenderer>().enabled = false;
		}		
	}
}
