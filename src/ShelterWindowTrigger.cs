/*
 * Opens and closes a shelter window with the pickup key while a "Player"-tagged collider stands in
 * this trigger. Update converts the press into keyhit1. openwindow or shutwindow then plays
 * "OpenWindow" or "CloseWindow" with a sound and flips windowOpen. Both disable the window's
 * BoxCollider and start EnableBox, which turns it back on after two seconds.
 */
using System.Collections;
using ControlFreak2;
using UnityEngine;

	public class ShelterWindowTrigger : MonoBehaviour {

	public GameObject windowsoundshut;
	public GameObject Window;

	public bool windowOpen;
	public bool insideTrigger;
	public bool keyhit1;

	public KeyCode pickupKey = KeyCode.E;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit1 = true;
		}
		if (!insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit1 = false;
		}

		// Both actions reset keyhit1, so when openwindow sets windowOpen to true, the shutwindow
		// check below no longer passes this frame. Each press inside the trigger toggles the
		// window once, and a press outside does nothing.
		if (windowOpen == false && keyhit1 == true) {
			openwindow ();
		}

		if (windowOpen == true && keyhit1 == true) {
			shutwindow ();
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
	void openwindow(){

			Window.GetComponent<BoxCollider> ().enabled = false;
			Window.GetComponent<BoxCollider> ().enabled = false;	

			Window.GetComponent<Animation> ().Play ("OpenWindow");

			Window.GetComponent<AudioSource> ().Play ();

			windowOpen = true;
			keyhit1 = false;
			StartCoroutine (EnableBox ());	
	
	}

	void shutwindow(){

			Window.GetComponent<BoxCollider> ().enabled = false;
			Window.GetComponent<BoxCollider> ().enabled = false;	

			Window.GetComponent<Animation> ().Play ("CloseWindow");

			windowsoundshut.GetComponent<AudioSource> ().Play ();

			windowOpen = false;
			keyhit1 = false;
			StartCoroutine (EnableBox ());
	}

	IEnumerator EnableBox(){
			yield return new WaitForSeconds (2.0f);

			Window.GetComponent<BoxCollider> ().enabled = true;
			Window.GetComponent<BoxCollider> ().enabled = true;	

	}
}
