/*
 * Lets the player get into a bed through a trigger. Entering turns off the player's first-person
 * controller, input, HUD and foot effects, shows a lying-down model and a camera view, and exiting
 * turns them back on. While the player is in bed and not resting, Update copies the weather
 * system's startTime into TimeSlider. During rest this flips, and the slider drives startTime, so
 * the increments SleepTime makes to the slider move the clock forward. Start needs objects tagged
 * GameCanvas, Player and PlayerControls and one named UniStormSystemEditor.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public class EnterBed : MonoBehaviour {


	private GameObject GameCanvas;
	public GameObject FurnitureCanvas;
	public GameObject FurnitureEnter;
	public GameObject FurnitureExit;
	public GameObject inBedplayer;
	bool insideTrigger;


	GameObject AdvancedPlayerMobile;
	GameObject FPSCamera;
	GameObject CF2UFPSRig;

	public GameObject cam1;
	public GameObject cam2;

	public GameObject cam1button;
	public GameObject cam2button;

	public GameObject Restbutton;
	public GameObject Asleep;
	public Text sleeptimer;


	public Slider TimeSlider;

	/// <summary>
	/// This is added to the slider seven times per sleep. For example, with 0.1 the slider rises by
	/// 0.7 over one rest.
	/// </summary>
	public float TimeToAdd;

	/// <summary>
	/// Set by EnterFurniture and cleared by ExitFurniture.
	/// </summary>
	public bool inbed;
	/// <summary>
	/// Stays true from RestPlayer until SleepTime finishes.
	/// </summary>
	public bool resting;

	UniStormMobileWeatherSystem_C uniStormSystem;   //Access the UniStorm Weather System Script.
	GameObject uniStormObject;


	// Use this for initialization
	void Start () {
		GameCanvas = GameObject.FindWithTag("GameCanvas");
		AdvancedPlayerMobile = GameObject.FindWithTag("Player");
		FPSCamera = GameObject.FindWithTag("MainCamera");
		CF2UFPSRig = GameObject.FindWithTag("PlayerControls");
		uniStormObject = GameObject.Find("UniStormSystemEditor");
		uniStormSystem = uniStormObject.GetComponent<UniStormMobileWeatherSystem_C> ();
		TimeSlider.value = uniStormSystem.startTime;

	}
	
	// Update is called once per frame
	void Update () {
		// The slider follows the clock only when not resting. The two copy directions never run in
		// the same frame.
		if (resting == false && inbed) {
			TimeSlider.value = uniStormSystem.startTime;
		}
		// This only shows the rest button. It is hidden again only at the end of SleepTime.
		if (inbed && AdvancedPlayerMobile.GetComponent<PlayerVitalsExample> ().NeedsSleep == true) {
			Restbutton.SetActive(true);
		}
		if (resting) {
			uniStormSystem.startTime = TimeSlider.value;
		}

	}


	public void RestPlayer()
	{
		// Hiding exit keeps the player in bed until SleepTime shows the button again.
		FurnitureExit.SetActive(false);
		StartCoroutine(SleepTime());
		resting = true;
	}


	public void AddTime()
	{
		TimeSlider.value = TimeSlider.value + TimeToAdd;
	}


	/// <summary>
	/// Runs about 18 seconds, as six 3-second waits, while the counter text goes from 6 to 0.
	/// </summary>
	IEnumerator SleepTime()
	{
		AdvancedPlayerMobile.GetComponent<PlayerVitalsExample> ().asleep ();
		Asleep.SetActive (true);
		sleeptimer.text = "6";
		yield return new WaitForSeconds(3);
		TimeSlider.value = TimeSlider.value + TimeToAdd;
		sleeptimer.text = "5";
		yield return new WaitForSeconds(3);
		TimeSlider.value = TimeSlider.value + TimeToAdd;
		sleeptimer.text = "4";
		yield return new WaitForSeconds(3);
		TimeSlider.value = TimeSlider.value + TimeToAdd;
		sleeptimer.text = "3";
		yield return new WaitForSeconds(3);
		TimeSlider.value = TimeSlider.value + TimeToAdd;
		sleeptimer.text = "2";
		yield return new WaitForSeconds(3);
		TimeSlider.value = TimeSlider.value + TimeToAdd;
		sleeptimer.text = "1";
		yield return new WaitForSeconds(3);
		TimeSlider.value = TimeSlider.value + TimeToAdd;
		sleeptimer.text = "0";

		// The seventh increment follows the "0" text at once, with no wait.
		TimeSlider.value = TimeSlider.value + TimeToAdd;


			AdvancedPlayerMobile.GetComponent<PlayerVitalsExample> ().NotTired ();
			resting = false;
		FurnitureExit.SetActive(true);
			Restbutton.SetActive (false);
		Asleep.SetActive (false);
		StopCoroutine(SleepTime());
	}

	/// <summary>
	/// Activates cam2 and its button and hides cam1 and its button. setcam2 does the reverse, so
	/// the two methods switch between views.
	/// </summary>
	public void setcam1()
	{
		cam2.SetActive(true);
		cam1.SetActive(false);
		cam2button.SetActive(true);
		cam1button.SetActive(false);

	}


	public void setcam2()
	{
		cam2.SetActive(false);
		cam1.SetActive(true);
		cam1button.SetActive(true);
		cam2button.SetActive(false);
	}



	void OnTriggerEnter(Collider other){
		insideTrigger=true;
		// Only the player brings up the canvas and enter button.
		if (other.tag == "Player") {
			insideTrigger=true;
			FurnitureCanvas.SetActive(true);
			FurnitureEnter.SetActive(true);
		}
	}

	/// <summary>
	/// Leaving hides all three furniture UI objects but does not call ExitFurniture.
	/// </summary>
	void OnTriggerExit(Collider other){
		if (other.tag == "Player") {
			insideTrigger=false;
			FurnitureEnter.SetActive(false);
			FurnitureExit.SetActive(false);
			FurnitureCanvas.SetActive(false);
		}
	}


	public void EnterFurniture() {
		AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = false;
		AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = false;
		AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = false;
		AdvancedPlayerMobile.GetComponent<PlayerVitalsExample> ().inshelter ();
		inBedplayer.SetActive(true);
		FurnitureEnter.SetActive(false);
		FurnitureExit.SetActive (true);
		AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = false;
		// Hides the first child of the PlayerControls rig. ExitFurniture shows it again.
		CF2UFPSRig.transform.GetChild (0).transform.gameObject.SetActive (false);
		setcam2();
		// The sitting flag is set before hidebarm and isplayersitting are called.
		GameCanvas.GetComponent<WeaponsToolsChecker> ().sitting = true;
		GameCanvas.GetComponent<WeaponsToolsChecker> ().hidebarm ();
		GameCanvas.GetComponent<WeaponsToolsChecker> ().isplayersitting ();
		inbed = true;
	}



	public void ExitFurniture(){
		AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = true;
		AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = true;
		AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = true;
		inBedplayer.SetActive(false);
		AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = true;
		AdvancedPlayerMobile.GetComponent<PlayerVitalsExample> ().notinshelter ();
		CF2UFPSRig.transform.GetChild (0).transform.gameObject.SetActive (true);
		FurnitureEnter.SetActive(true);
		FurnitureExit.SetActive (false);
		// Exit turns off both cameras and both buttons. setcam1 and setcam2 always leave one of
		// them active.
		cam2.SetActive(false);
		cam1.SetActive(false);
		cam2button.SetActive(false);
		cam1button.SetActive(false);

		GameCanvas.GetComponent<WeaponsToolsChecker> ().sitting = false;
		GameCanvas.GetComponent<WeaponsToolsChecker> ().isplayersitting ();
		GameCanvas.GetComponent<WeaponsToolsChecker> ().showbarm ();
		inbed = false;
	}
}
