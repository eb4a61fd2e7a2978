/*
 * Waits three seconds after start, then calls checkrockswoodbreaks on the OldMineLootRocksCheck
 * component of the object tagged CaveMine.
 */
using UnityEngine;
using System.Collections;

public class CaveRockwoodChecker : MonoBehaviour
{
	private GameObject Cave;

	void Start ()
	{
		Cave = GameObject.FindWithTag("CaveMine");
		StartCoroutine(checker());
	}

	IEnumerator checker()
	{
		yield return new WaitForSeconds(3);
		checkcaave();
	}

		public void checkcaave()
		 {
			Cave.GetComponent<OldMineLootRocksCheck>().checkrockswoodbreaks();
    	 }
}
