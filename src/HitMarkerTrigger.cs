/*
 * Shows the RawImage on the object tagged Hitmark when this object collides. It hides the image
 * once timeLeft, which restarts on every hit, runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class HitMarkerTrigger : MonoBehaviour {
	GameObject hitMarker;
	public bool gothit;
	public float timeLeft = 0.5f;
	float showTime;

	public HitMarkerTrigger stop;

	void Start(){
	hitMarker = GameObject.FindWithTag ("Hitmark");
	// Keeps the starting value so each hit restarts the same countdown.
	showTime = timeLeft;

}
	void Update () {
		if (gothit == true) {
			timeLeft -= Time.deltaTime;
			if (timeLeft < 0) {
				hitMarker.GetComponent<RawImage> ().enabled = false;
				// The next hit sets the timer again and turns this back on.
				stop.enabled = false;
				
			}
			}
		
	}

	void OnCollisionEnter (Collision collision) {
		
		hitMarker.GetComponent<RawImage>().enabled = true;
		gothit=true;
		timeLeft = showTime;
		stop.enabled = true;
	}
}
