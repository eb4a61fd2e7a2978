/*
 * Lets the player sit on a chair through a trigger. When the player enters it, the furniture
 * canvas and an enter button appear. EnterFurniture turns off the player's first-person
 * controller, input, HUD and foot effects, shows a seated model and selects a camera view.
 * ExitFurniture turns those back on and hides both cameras and their buttons. Start needs objects
 * tagged GameCanvas, Player and PlayerControls.
 */
using UnityEngine;

public class EnterChair : MonoBehaviour {


	private GameObject GameCanvas;
	public GameObject FurnitureCanvas;
	public GameObject FurnitureEnter;
	public GameObject FurnitureExit;
	public GameObject SitDownPlayer;
	bool insideTrigger;


	GameObject AdvancedPlayerMobile;
	GameObject FPSCamera;
	GameObject CF2UFPSRig;

	public GameObject cam1;
	public GameObject cam2;

	public GameObject cam1button;
	public GameObject cam2button;


	// Use this for initialization
	void Start () {
		GameCanvas = GameObject.FindWithTag("GameCanvas");
		AdvancedPlayerMobile = GameObject.FindWithTag("Player");
		FPSCamera = GameObject.FindWithTag("MainCamera");
		CF2UFPSRig = GameObject.FindWithTag("PlayerControls");


	}

	/// <summary>
	/// Activates cam2 and its button. setcam2 activates cam1 and its button, so each call switches
	/// to the other view.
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
		if (other.tag == "Player") {
			insideTrigger=true;
			FurnitureCanvas.SetActive(true);
			FurnitureEnter.SetActive(true);
		}
	}

	void OnTriggerExit(Collider other){
		if (other.tag == "Player") {
			insideTrigger=false;
			FurnitureEnter.SetActive(false);
			FurnitureExit.SetActive(false);
			FurnitureCanvas.SetActive(false);
		}
	}


	/// <summary>
	/// Depends on the objects Start found, so it must not run before Start.
	/// </summary>
	public void EnterFurniture() {
		AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = false;
		AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = false;
		AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = false;
		SitDownPlayer.SetActive(true);
		FurnitureEnter.SetActive(false);
		FurnitureExit.SetActive (true);
		AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = false;
		CF2UFPSRig.transform.GetChild (0).transform.gameObject.SetActive (false);
		// The seated view always opens on cam1.
		setcam2();
		// The sitting flag is set before the weapon-checker calls that read it.
		GameCanvas.GetComponent<WeaponsToolsChecker> ().sitting = true;
		GameCanvas.GetComponent<WeaponsToolsChecker> ().hidebarm ();
		GameCanvas.GetComponent<WeaponsToolsChecker> ().isplayersitting ();
	}



	public void ExitFurniture(){
		AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled = true;
		AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = true;
		AdvancedPlayerMobile.GetComponent<vp_PlayerFootFXHandler>().enabled = true;
		SitDownPlayer.SetActive(false);
		AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = true;
		CF2UFPSRig.transform.GetChild (0).transform.gameObject.SetActive (true);
		// Shows enter again, because the player is still standing in the trigger after getting up.
		FurnitureEnter.SetActive(true);
		FurnitureExit.SetActive (false);
		cam2.SetActive(false);
		cam1.SetActive(false);
		cam2button.SetActive(false);
		cam1button.SetActive(false);
		GameCanvas.GetComponent<WeaponsToolsChecker> ().sitting = false;
		GameCanvas.GetComponent<WeaponsToolsChecker> ().isplayersitting ();
		GameCanvas.GetComponent<WeaponsToolsChecker> ().showbarm ();
	}
}
