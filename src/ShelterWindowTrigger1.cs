/*
 * Opens and closes a second shelter window with the pickup key while a "Player"-tagged collider is
 * inside this trigger. Update stores the press in keyhit2. openwindow or shutwindow then plays
 * "OpenWindow1" or "CloseWindow1" with a sound and flips windowOpen1. Both disable Window1's
 * BoxCollider and start EnableBox, which re-enables it after a two-second wait.
 */
using System.Collections;
using ControlFreak2;
using UnityEngine;

	public class ShelterWindowTrigger1 : MonoBehaviour {

	public GameObject windowsoundshut;
	public GameObject Window1;

	public bool windowOpen1;
	public bool insideTrigger;
	public bool keyhit2;

	public KeyCode pickupKey = KeyCode.E;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit2 = true;
		}
		if (!insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit2 = false;
		}

		// Both actions reset keyhit2, so once openwindow sets windowOpen1 to true, the shutwindow
		// check right after it fails in that frame. One press inside the trigger gives one toggle,
		// and a press outside leaves keyhit2 false.
		if (windowOpen1 == false && keyhit2 == true) {
			openwindow ();
		}

		if (windowOpen1 == true && keyhit2 == true) {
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

			Window1.GetComponent<BoxCollider> ().enabled = false;
			Window1.GetComponent<BoxCollider> ().enabled = false;	

			Window1.GetComponent<Animation> ().Play ("OpenWindow1");

			Window1.GetComponent<AudioSource> ().Play ();

			windowOpen1 = true;
			keyhit2 = false;
			StartCoroutine (EnableBox ());	
	
	}

	void shutwindow(){

			Window1.GetComponent<BoxCollider> ().enabled = false;
			Window1.GetComponent<BoxCollider> ().enabled = false;	

			Window1.GetComponent<Animation> ().Play ("CloseWindow1");

			windowsoundshut.GetComponent<AudioSource> ().Play ();

			windowOpen1 = false;
			keyhit2 = false;
			StartCoroutine (EnableBox ());
	}

	IEnumerator EnableBox(){
			yield return new WaitForSeconds (2.0f);

			Window1.GetComponent<BoxCollider> ().enabled = true;
			Window1.GetComponent<BoxCollider> ().enabled = true;	

	}
}
