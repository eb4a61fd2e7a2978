using UnityEngine;
using ControlFreak2;

/// <summary>
/// Reports the Run button state to the player vitals every frame.
/// </summary>
public class CheckStamina : MonoBehaviour {

	public GameObject AdvancedPlayerMobile;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Calls either isrunning or stopedrunning each frame, never both.
		if(CF2Input.GetButton("Run"))
		{
			run();
		}
		else
		{
			notrun();
		}

	}
	void run()
	{
		// Searches by name every frame, so the assigned AdvancedPlayerMobile field is not used
		// here.
		GameObject.Find("AdvancedPlayerMobile").GetComponent<PlayerVitalsExample>().isrunning ();
	}

	void notrun()
	{
		GameObject.Find("AdvancedPlayerMobile").GetComponent<PlayerVitalsExample>().stopedrunning ();
	}

}
