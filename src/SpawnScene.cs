/*
 * Two seconds after Start, instantiates a copy of thisobj; the second two-second wait adds nothing
 * after that.
 */
using UnityEngine;
using System.Collections;

public class SpawnScene : MonoBehaviour {

	public GameObject thisobj;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(Loadthis());
	}

	IEnumerator Loadthis()
	{
		yield return new WaitForSeconds (2f);
		SpawnLevel ();
		yield return new WaitForSeconds (2f);
		StopCoroutine(Loadthis());
	}

	public void SpawnLevel()
	{
		Instantiate(thisobj);
	}
}
