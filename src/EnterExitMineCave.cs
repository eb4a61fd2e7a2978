/*
 * Moves the player between the outside world and a mine, switching lighting and weather along with
 * the move. setentermine and setexitrmine run coroutines that black out the screen for 3 seconds,
 * play a door sound, and start or stop cave music. EnterMine and ExitMine store PlayerInMine in
 * PlayerPrefs, pass it to a UniStorm event script and to the enterexittrigger instance, swap the
 * ambient mode, switch the sun, weather sound and effects, and then teleport the player. Start
 * restores the mine state from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class EnterExitMineCave : MonoBehaviour {

	public bool inmine;

	public GameObject EnterExitMineButton;
	public GameObject fpscam;
	public GameObject Playeroutpos;
	public GameObject InMinePos;
	public GameObject OutMinePos;
	public GameObject Player;
	
	public GameObject Blackscreen;

	public GameObject opensound;
	public GameObject MineCaveSound;


	public GameObject sun;
	public GameObject unisound;

	public GameObject unilightcheck;
	public GameObject weathereffects;
	public GameObject weathersounds;

	public int PlayerInMine;

	public GameObject enterexittrigger;

	public GameObject OldMine;

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so a fresh game starts outside.
		PlayerInMine = PlayerPrefs.GetInt ("PlayerInMine");
		if (PlayerInMine == 1) {
			OldMine.SetActive(true);
			RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Skybox;
			sun.GetComponent<Light> ().enabled = false;
			unisound.GetComponent<AudioSource> ().enabled = false;
			weathereffects.SetActive (false);
			weathersounds.SetActive (false);
			}
		// Runs after the restore, so a camera above Playeroutpos overrides a saved 1 and writes 0
		// back.
		if (fpscam.transform.position.y > Playeroutpos.transform.position.y) {
			OldMine.SetActive(false);
			PlayerInMine = 0;
			PlayerPrefs.SetInt ("PlayerInMine", PlayerInMine);
			RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Trilight;
			sun.GetComponent<Light> ().enabled = true;
			unisound.GetComponent<AudioSource> ().enabled = true;
			weathereffects.SetActive (true);
			weathersounds.SetActive (true);
			unilightcheck.GetComponent<UniStormTimeEventExample_Mobile> ().PlayerInMine = 0;
			}
	}
	

	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			EnterExitMineButton.SetActive (true);
		}

	}
	
	void OnTriggerExit(Collider other){
		if (other.tag == "Player") {
			EnterExitMineButton.SetActive (false);
		}
	}

	IEnumerator enter()
	{
		// OldMine is activated before EnterMine moves the player into it.
		OldMine.SetActive(true);
		Blackscreen.SetActive (true);
		EnterMine ();
		opensound.GetComponent<AudioSource> ().Play ();
		MineCaveSound.GetComponent<RandomMusic>().StartMusic();
		yield return new WaitForSeconds(3);
		Blackscreen.SetActive (false);
		StopCoroutine (enter());
		
	}

	IEnumerator exit()
	{
		Blackscreen.SetActive (true);
		opensound.GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(3);
		// On exit the wait comes first, so the move and relighting happen while the screen is
		// still black. On enter they happen before the wait.
		MineCaveSound.GetComponent<RandomMusic>().StopMusic();
		ExitMine();
		Blackscreen.SetActive (false);
		StopCoroutine (exit());
		
	}


	public void setentermine(){
		StartCoroutine (enter());
		}

	public void setexitrmine(){
		StartCoroutine (exit());
		}

	/// <summary>
	/// Called on the enterexittrigger instance so its PlayerInMine matches. It writes the same
	/// PlayerPrefs key that EnterMine wrote.
	/// </summary>
	public void telltriggerin(){
		PlayerInMine = 1;
		PlayerPrefs.SetInt("PlayerInMine", PlayerInMine);
		PlayerInMine = PlayerPrefs.GetInt("PlayerInMine");
		}

	public void telltriggerout(){
		PlayerInMine = 0;
		PlayerPrefs.SetInt("PlayerInMine", PlayerInMine);
		PlayerInMine = PlayerPrefs.GetInt("PlayerInMine");
		}

	public void EnterMine(){
		PlayerInMine = 1;
		PlayerPrefs.SetInt("PlayerInMine", PlayerInMine);
		unilightcheck.GetComponent<UniStormTimeEventExample_Mobile> ().PlayerInMine = 1;
		enterexittrigger.GetComponent<EnterExitMineCave> ().telltriggerin ();
		RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Skybox;
		sun.GetComponent<Light> ().enabled = false;
		unisound.GetComponent<AudioSource> ().enabled = false;
		weathereffects.SetActive (false);
		weathersounds.SetActive (false);
		PlayerInMine = PlayerPrefs.GetInt("PlayerInMine");
		// Entering sends the player to OutMinePos, and ExitMine uses InMinePos.
		Player.transform.position = OutMinePos.transform.position;
		
	}
	public void ExitMine(){
		PlayerInMine = 0;
		PlayerPrefs.SetInt("PlayerInMine", PlayerInMine);
		unilightcheck.GetComponent<UniStormTimeEventExample_Mobile> ().PlayerInMine = 0;
		enterexittrigger.GetComponent<EnterExitMineCave> ().telltriggerout ();
		RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Trilight;
		sun.GetComponent<Light> ().enabled = true;
		unisound.GetComponent<AudioSource> ().enabled = true;
		weathereffects.SetActive (true);
		weathersounds.SetActive (true);
		PlayerInMine = PlayerPrefs.GetInt("PlayerInMine");
		Player.transform.position = InMinePos.transform.position;
		// The mine is deactivated only after the player has been moved out of it.
		OldMine.SetActive(false);
	}


}
