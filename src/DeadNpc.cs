/*
 * On spawn, finds the object tagged Hitmark, hides its RawImage, and destroys this object ten
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DeadNpc : MonoBehaviour
{

	public GameObject HitMarker;
	
	void Start () 
	{
		HitMarker = GameObject.FindWithTag("Hitmark");
		disableHitMark();
		StartCoroutine(KillNpc());
	}

	IEnumerator KillNpc()
	{
		yield return new WaitForSeconds (10f);
		StopCoroutine(KillNpc());
		Destroy(this.gameObject);
	}

	void disableHitMark()
	{
		HitMarker.GetComponent<RawImage>().enabled = false;
	}
}
