/*
 * Shows Cave and CaveFog while the player is inside this trigger and hides both on exit; colliders
 * without the Player tag change nothing.
 */
using UnityEngine;

public class CaveTrigger : MonoBehaviour
{
	public GameObject Cave;
	public GameObject CaveFog;

	void Start ()
	{
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Player")
		{
			Cave.SetActive(true);
			CaveFog.SetActive(true);
		}
	}
	void OnTriggerExit (Collider other)
	{
		if(other.tag == "Player")
		{
			Cave.SetActive(false);
			CaveFog.SetActive(false);
		}
	}
}
