/*
 * Shows ShowInfo in the canvas message text while the player is inside this trigger and Hidenfo
 * once they leave, with insideTrigger tracking which one applies.
 */
using UnityEngine;

public class AnyObjectInfoTrigger : MonoBehaviour
{
	public string ShowInfo;
	public string Hidenfo;
	public bool insideTrigger;

	private GameObject GameCanvas;
	void Start ()
	{
		// Looked up once by tag, so the canvas must exist when Start runs.
		GameCanvas = GameObject.FindWithTag("GameCanvas");
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Player")
		{
			insideTrigger = true;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
		}
	}
	void OnTriggerExit (Collider other)
	{
		if(other.tag == "Player")
		{
			insideTrigger = false;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;
		}
	}
}
