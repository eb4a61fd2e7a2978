/*
 * Staged scene load. Two seconds after Start it instantiates Level. Two seconds later it activates
 * SceneObjectsToEnable, deactivates SceneObjectsToDisable and turns off the SceneStart component
 * on thisobj.
 */
using UnityEngine;
using System.Collections;

public class SceneStart : MonoBehaviour {

	public GameObject thisobj;
	public GameObject[] SceneObjectsToDisable;
	public GameObject[] SceneObjectsToEnable;
	public GameObject Level;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(Loadthis());
	}

	IEnumerator Loadthis()
	{
		// The waits use scaled time, so they stall while timeScale is 0.
		yield return new WaitForSeconds (2f);
		SpawnLevel ();
		yield return new WaitForSeconds (2f);
		ActivatePlayer();
		StopCoroutine(Loadthis());
	}

	public void SpawnLevel()
	{
		Instantiate(Level);
	}

	public void ActivatePlayer()
	{
		

		foreach(GameObject sceneobject in SceneObjectsToEnable)
		{
			sceneobject.SetActive(true);
		}

		foreach(GameObject sceneobject in SceneObjectsToDisable)
		{
			sceneobject.SetActive(false);
			thisobj.GetComponent<SceneStart>().enabled = false;
		}
	}
}
