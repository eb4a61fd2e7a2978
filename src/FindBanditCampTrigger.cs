/*
 * Completes the bandit camp mission the first time the player or the boat enters this trigger, by
 * calling BanditCampFound on GameCanvas's CraftingMissions. It checks the saved flag at Start and
 * on entry, and it disables its collider and deactivates itself afterwards, so it fires once.
 */
using UnityEngine;

public class FindBanditCampTrigger : MonoBehaviour
{
	public int FindBanditCamp;
	public GameObject GameCanvas;
	public GameObject ThisObj;

	void Start ()
	{
		FindBanditCamp = PlayerPrefs.GetInt ("FindBanditCamp");

		if (FindBanditCamp == 2) {
			ThisObj.GetComponent<BoxCollider> ().enabled = false;
			ThisObj.SetActive (false);
		}

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			Islandfound ();			
		} else if (other.tag == "Boat") {
			Islandfound ();		
		}
	}

	public void Islandfound ()
	{
		FindBanditCamp = PlayerPrefs.GetInt ("FindBanditCamp");

		if (FindBanditCamp == 2) {
			ThisObj.GetComponent<BoxCollider> ().enabled = false;
			ThisObj.SetActive (false);
		} else {
			GameCanvas.GetComponent<CraftingMissions> ().BanditCampFound ();
			ThisObj.GetComponent<BoxCollider> ().enabled = false;
			ThisObj.SetActive (false);
		}
	}


}
