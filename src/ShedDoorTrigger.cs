/*
 * Toggles a shed door with the pickup key while the Player is inside the trigger. A keypress sets
 * a latch that Update turns into an open or a close, each playing an animation and a sound, then
 * switching the door's box collider off and back on two seconds later.
 */
using UnityEngine;
using System.Collections;
using ControlFreak2;

public class ShedDoorTrigger : MonoBehaviour {

	public GameObject doorsoundshut;
	public GameObject ShedDoor;
	public bool sheddooropen;
	public bool insideTrigger;
	
	public bool keyhit4;
	public KeyCode pickupKey = KeyCode.E;	
	
	void Start () {
		
	}
	
	void Update() {
	
		if(insideTrigger && CF2Input.GetKeyDown(pickupKey)) {
			keyhit4 = true;
		}
		// A press outside the trigger clears any latched press.
		if (!insideTrigger && CF2Input.GetKeyDown(pickupKey)) {
			keyhit4 = false;
		}
			
		// openwindow clears keyhit4 before returning, so the check below sees it false and one
		// press never both opens and shuts.
		if(!sheddooropen && keyhit4) {
			openwindow();
		}
		if(sheddooropen && keyhit4) {
			shutwindow();
		}
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.tag == "Player") {
			insideTrigger = true;
		}
	}
	
	void OnTriggerExit (Collider other) {
		if(other.tag == "Player") {
			insideTrigger = false;
		}
	}
	
	void openwindow () {
		ShedDoor.GetComponent<BoxCollider>().enabled = false;
		ShedDoor.GetComponent<BoxCollider>().enabled = false;
		ShedDoor.GetComponent<Animation>().Play ("OpenShedDoor");
		ShedDoor.GetComponent<AudioSource>().Play();
		sheddooropen = true;
		keyhit4 = false;
		StartCoroutine(EnableBox());
	}
	
	void shutwindow () {
		ShedDoor.GetComponent<BoxCollider>().enabled = false;
		ShedDoor.GetComponent<BoxCollider>().enabled = false;
		ShedDoor.GetComponent<Animation>().Play ("CloseShedDoor");
			doorsoundshut.GetComponent<AudioSource>().Play();
		sheddooropen = false;
		keyhit4 = false;
		StartCoroutine(EnableBox());
	}

	IEnumerator EnableBox() {
	yield return new WaitForSeconds(2);
		ShedDoor.GetComponent<BoxCollider>().enabled = true;
		ShedDoor.GetComponent<BoxCollider>().enabled = true;
	StopCoroutine(EnableBox());
	}
}
