/*
 * Toggles a shelter door with the pickup key while a "Player"-tagged collider is inside this
 * trigger. Update turns a key press into keyhit, and then opendoor or shutdoor plays the matching
 * animation and sound and flips DoorOpen. Each of them also starts EnableBox, and the door's
 * BoxCollider stays off until that coroutine re-enables it two seconds later.
 */
using System.Collections;
using ControlFreak2;
using UnityEngine;

	public class ShelterDoorTrigger : MonoBehaviour {

	public GameObject doorsoundshut;
	public GameObject Door;

	public bool DoorOpen;
	public bool insideTrigger;
	public bool keyhit;

	public KeyCode pickupKey = KeyCode.E;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit = true;
		}
		if (!insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit = false;
		}

		// Each action clears keyhit, so after opendoor sets DoorOpen to true, the shutdoor check
		// just below fails in the same frame. One press therefore makes exactly one toggle, and
		// pressing E outside the trigger leaves keyhit false.
		if (DoorOpen == false && keyhit == true) {
			opendoor ();
		}

		if (DoorOpen == true && keyhit == true) {
			shutdoor ();
		}

	}

	void OnTriggerEnter(Collider other){

		if (other.tag == "Player") {
			
			insideTrigger = true;

		}
	}

	void OnTriggerExit(Collider other){

		if (other.tag == "Player") {

			insideTrigger = false;

		}
	} 
	void opendoor(){

			Door.GetComponent<BoxCollider> ().enabled = false;
			Door.GetComponent<BoxCollider> ().enabled = false;	

			Door.GetComponent<Animation> ().Play ("ShelterDoorOpen");

			Door.GetComponent<AudioSource> ().Play ();

			DoorOpen = true;
			keyhit = false;
			StartCoroutine (EnableBox ());	
	
	}

	void shutdoor(){

			Door.GetComponent<BoxCollider> ().enabled = false;
			Door.GetComponent<BoxCollider> ().enabled = false;	

			Door.GetComponent<Animation> ().Play ("ShelterDoorClose");

			doorsoundshut.GetComponent<AudioSource> ().Play ();

			DoorOpen = false;
			keyhit = false;
			StartCoroutine (EnableBox ());
	}

	IEnumerator EnableBox(){
			yield return new WaitForSeconds (2.0f);

			Door.GetComponent<BoxCollider> ().enabled = true;
			Door.GetComponent<BoxCollider> ().enabled = true;	

	}
}
