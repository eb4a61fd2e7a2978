/*
 * Acts as a locked door: entering the trigger as Player shows a grab hint, pressing the pickup key
 * inside plays the locked sound and shows Helpers, and leaving clears the message.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class DoorLockedHelper : MonoBehaviour {
   
	public KeyCode pickupKey = KeyCode.E;
	public string Helpers;
	public GameObject doorlockedsound;

	GameObject GameCanvas;
	
	void Start () {

		GameCanvas = GameObject.FindWithTag ("GameCanvas");//used to display msgs to player
	}
	
	public bool insideTrigger;
	public bool keyhit;

	void Update()
	{
		if (insideTrigger && CF2Input.GetKeyDown(pickupKey))
		{
			doorlockedsound.GetComponent<AudioSource>().Play();
			// Replaces the entry hint with this door's own text, which stays until the player
			// leaves.
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Helpers;
		}
		if (!insideTrigger && CF2Input.GetKeyDown(pickupKey))
		{
			keyhit = false;
		}
	}
	
	void OnTriggerEnter (Collider other) 
	{
		if(other.tag == "Player") 
		{
			insideTrigger = true;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = "Press Grab to open door";
		}
	}


	void OnTriggerExit (Collider other) {
		if(other.tag == "Player") {
			insideTrigger = false;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = string.Empty;

		}
	}
}
