/*
 * Flickers the attached Light by toggling it, waiting roughly time seconds, then toggling again,
 * forever.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour {

	private float timer;
	public float time = 0.05f;

	void Start()
	{
		timer = time;
		StartCoroutine("Flicker");
	}

	IEnumerator Flicker()
	{
		while(true)
		{	
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled;

			do {
				timer -= Time.deltaTime;
				// Waits at least one frame per toggle, so the light never changes more than once a
				// frame.
				yield return null;
			} while(timer > 0);

			timer = time;
		}
	}

}
