/*
 * Turns a trigger collider into a pickup: when an object tagged Player enters it, it adds charge
 * to the linked flashlight, plays the optional pickup sound and, if destroyBattery is set, removes
 * itself shortly after.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
[RequireComponent (typeof (AudioSource))]
public class GkBattery : MonoBehaviour
{
	public GkFlashlight flashlightGameObject;
	public AudioClip pickupSound;
	public int newBatteryAmmount = 1;
	public float valuePerBattery = 120f;
	public bool destroyBattery = true;
	private float deleteBat = 0.2f;
	
	void Start ()
	{//Your battery NEEDS a box collider for this script to work
		GetComponent<Collider> ().isTrigger = true;
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") 
		{
			// Charge added is count times value, e.g. 1 × 120 = 120; GkFlashlight clamps the
			// result to its maxBattery on its next Update.
			flashlightGameObject.batteryPercentage += newBatteryAmmount * valuePerBattery;
			if (pickupSound) 
			{
				GetComponent<AudioSource>().PlayOneShot (pickupSound);
			} 
			if (destroyBattery) 
			{
				Destroy (gameObject, deleteBat);
			}
		}
	}
}
