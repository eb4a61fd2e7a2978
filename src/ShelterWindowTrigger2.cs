/*
 * Opens and closes a third shelter window with the pickup key while a "Player"-tagged collider is
 * inside this trigger. Update records the press in keyhit3. openwindow or shutwindow then plays
 * "OpenWindow2" or "CloseWindow2" with a sound and flips windowOpen2. Both disable Window2's
 * BoxCollider and start EnableBox, which switches it back on two seconds later.
 */
using System.Collections;
using ControlFreak2;
using UnityEngine;

	public class ShelterWindowTrigger2 : MonoBehaviour {

	public GameObject windowsoundshut;
	public GameObject Window2;

	public bool windowOpen2;
	public bool insideTrigger;
	public bool keyhit3;

	public KeyCode pickupKey = KeyCode.E;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit3 = true;
		}
		if (!insideTrigger && CF2Input.GetKeyDown (pickupKey)) {
			keyhit3 = false;
		}

		// Both actions reset keyhit3, so after openwindow sets windowOpen2 to true, the shutwindow
		// check below fails within the same frame. Each press inside the trigger toggles once, and
		// a press outside leaves keyhit3 false.
		if (windowOpen2 == false && keyhit3 == true) {
			openwindow ();
		}

		if (windowOpen2 == true && keyhit3 == true) {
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

			Window2.GetComponent<BoxCollider> ().enabled = false;
			Window2.GetComponent<BoxCollider> ().enabled = false;	

			Window2.GetComponent<Animation> ().Play ("OpenWindow2");

			Window2.GetComponent<AudioSource> ().Play ();

			windowOpen2 = true;
			keyhit3 = false;
			StartCoroutine (EnableBox ());	
	
	}

	void shutwindow(){

			Window2.GetComponent<BoxCollider> ().enabled = false;
			Window2.GetComponent<BoxCollider> ().enabled = false;	

			Window2.GetComponent<Animation> ().Play ("CloseWindow2");

			windowsoundshut.GetComponent<AudioSource> ().Play ();

			windowOpen2 = false;
			keyhit3 = false;
			StartCoroutine (EnableBox ());
	}

	IEnumerator EnableBox(){
			yield return new WaitForSeconds (2.0f);

			Window2.GetComponent<BoxCollider> ().enabled = true;
			Window2.GetComponent<BoxCollider> ().enabled = true;	

	}
}
