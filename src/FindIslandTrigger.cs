/*
 * Reacts when the player or the boat enters the island trigger by disabling its collider and
 * deactivating its object. It checks the saved FindTheIsland flag at Start and on entry. Neither
 * branch of Islandfound calls a mission method.
 */
using UnityEngine;

public class FindIslandTrigger : MonoBehaviour
{
	public int FindTheIsland;
	public GameObject GameCanvas;
	public GameObject ThisObj;

	void Start ()
	{
		FindTheIsland = PlayerPrefs.GetInt ("FindTheIsland");

		if (FindTheIsland == 2) {
			ThisObj.GetComponent<BoxCollider> ().enabled = false;
			ThisObj.SetActive (false);
		}
	}

	void OnTriggerEnter (Collider other)
	{
		// The player on foot, tagged "Player" as for the bandit camp trigger, or the boat.
		if (other.tag == "Player") {
			Islandfound ();			
		} else if (other.tag == "Boat") {
			Islandfound ();		
		}
	}

	public void Islandfound ()
	{
		FindTheIsland = PlayerPrefs.GetInt ("FindTheIsland");

		if (FindTheIsland == 2) {
			ThisObj.GetComponent<BoxCollider> ().enabled = false;
			ThisObj.SetActive (false);
		} else {
			ThisObj.GetComponent<BoxCollider> ().enabled = false;
			ThisObj.SetActive (false);
		}
	}
}
