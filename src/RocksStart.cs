/*
 * Seven seconds after Start, activates every object in SceneObjectsToEnable; enable can also be
 * called directly to do this at once.
 */
using UnityEngine;
using System.Collections;

public class RocksStart : MonoBehaviour {

	public GameObject[] SceneObjectsToEnable;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(ActivateRocks());
	}

	IEnumerator ActivateRocks()
	{
		yield return new WaitForSeconds (7f);
		enable ();
		StopCoroutine(ActivateRocks());
	}

	public void enable()
	{


		foreach(GameObject sceneobject in SceneObjectsToEnable)
		{
			sceneobject.SetActive(true);
		}
	}
}
