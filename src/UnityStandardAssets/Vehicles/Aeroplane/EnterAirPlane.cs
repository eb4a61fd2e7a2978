/*
 * Lets a player who owns the airplane board it, run its engine and burn fuel. Ownership, fuel and
 * whether the player was seated are kept in PlayerPrefs. Start reloads fuel after a menu load and
 * reseats the player if they were saved in the plane. EnterAirplane parents the player to the seat
 * and turns off their controllers. StartEngine then enables the plane's control, audio and
 * propeller scripts, and StopEngine and ExitPlane undo this. Update keeps fuel between 0 and 100,
 * shows a fill message when empty, and drains fuel while the ignition is on.
 */
using UnityEngine;
using ControlFreak2;
using UnityStandardAssets.Vehicles.Aeroplane; 

namespace UnityStandardAssets.Vehicles.Aeroplane
{
	public class EnterAirPlane : MonoBehaviour {


		public GameObject[] stufftodisable;
		public GameObject[] stufftoenable;

		public GameObject AirPlane;
		public GameObject AdvancedPlayerMobile;
		public GameObject sitpos;
		public GameObject exitpos;
		public GameObject EnterPlaneBtn;

		bool insideTrigger;

		public int OwnsAirplane;
		public GameObject dontownairplane;

		public  float maxPlaneFuel=100.0f;
		public GameObject PlaneFuelFillMsg;
		public GameObject fuelBar;
		public GameObject fuelTxt;
		public GameObject PlaneFuelBar;

		public GameObject IgnitionStartBtn;
		public GameObject IgnitionStopBtn;
		public GameObject FuelingAudio;

		public float PlaneFuel;

		public bool FuelInTank;
		public bool IgnitionOn;

		public float speed;

		public KeyCode StartEngi = KeyCode.J;
		public GameObject myFuelConvertor;

		public bool inPlane;

		/// <summary>
		/// When this is 1, fuel comes from PlayerPrefs. Otherwise PlaneFuel keeps its Inspector
		/// value.
		/// </summary>
		public  int isgameloadedfrommenu;
		public  int  SavePlayerInPlane;





		// Use this for initialization
		void Start  ()  {
			SavePlayerInPlane = PlayerPrefs.GetInt("SavePlayerInPlane");
			OwnsAirplane = PlayerPrefs.GetInt ("OwnsAirplane");
			isgameloadedfrommenu = PlayerPrefs.GetInt("isgameloadedfrommenu");
			// Fuel is loaded before the player is reseated, so the gauge starts from the saved
			// amount.
			if (isgameloadedfrommenu == 1) {
				LoadFuelIn ();
			}
			if (SavePlayerInPlane == 1) {
				EnterAirplane ();
			}
		}

		public void SaveFuelIn()
		{
			PlayerPrefs.SetFloat("PlaneFuel", PlaneFuel);
		}

		public void LoadFuelIn()
		{
			PlaneFuel = PlayerPrefs.GetFloat("PlaneFuel", 0);
		}




		/// <summary>
		/// The new total is stored before any clamp. Update limits PlaneFuel to 100 only on the
		/// next frame.
		/// </summary>
		public void FuelFiller(int fuelToAdd)
		{
			PlaneFuel=PlaneFuel+fuelToAdd;
			PlayerPrefs.SetFloat("PlaneFuel", PlaneFuel);
			PlaneFuel = PlayerPrefs.GetFloat("PlaneFuel", 0);
			FuelingAudio.GetComponent<AudioSource>().Play();
		}
		public void CheckFuelLevel()
		{
		}
		// Update is called once per frame
		void Update () {
			// Rigidbody speed in m/s times 3.6 gives km/h. For example, 20 m/s becomes 72 km/h,
			// which falls in the 61 to 78 band below.
			speed = AirPlane.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			if(inPlane){
				// The needle range of 0 to 100 matches the fuel clamp below.
				myFuelConvertor.GetComponent<FuelNeedle>().ShowNeedle(PlaneFuel,00,100);
				}
			if ( CF2Input.GetKeyDown (StartEngi) && inPlane) {
				StartEngine ();
			}

			if (CF2Input.GetKeyDown (KeyCode.M) && inPlane) {
				StopEngine ();
			}
			// FuelInTank is set true at 1 or more and false at 0 or less. Between 0 and 1 it keeps
			// its previous value.
			if (PlaneFuel >= 1) {
				FuelInTank = true;
			}

			if (PlaneFuel <= 0) {
				PlaneFuel = 0;
				FuelInTank = false;
			}

			if (PlaneFuel >= 100) {
				PlaneFuel = 100;
				FuelInTank = true;
			}
			// Cuts the engine when the tank empties while the player is seated.
			if (IgnitionOn && inPlane && FuelInTank == false) {
				StopEngine ();
			}
			if (PlaneFuel <= 0 && inPlane) {
				PlaneFuelFillMsg.SetActive (true);
			}
			if (PlaneFuel >= 1 && inPlane) {
				PlaneFuelFillMsg.SetActive (false);
			}
			// Burns 0.01 per second at idle, and the speed bands add to this. At 72 km/h the drain
			// is 0.01 + 0.05 = 0.06 per second, so 100 units last about 1667 seconds.
			if (IgnitionOn) {
				PlaneFuel -= Time.deltaTime* 0.01f;

			}

			// Below 2 km/h only the idle burn applies.
			if (IgnitionOn && speed >= 2 && speed <= 30) {
				PlaneFuel -= Time.deltaTime* 0.03f;

			}
			if (IgnitionOn && speed > 30 && speed <= 61) {
				PlaneFuel -= Time.deltaTime* 0.04f;

			}
			if (IgnitionOn && speed > 61 && speed <= 78) {
				PlaneFuel -= Time.deltaTime* 0.05f;

			}
			if (IgnitionOn && speed > 78) {
				PlaneFuel -= Time.deltaTime* 0.08f;

			}
		}

		public void StartEngine(){
			// Needs at least 1 unit, the same threshold Update uses for FuelInTank.
			if (PlaneFuel >= 1) {
				IgnitionStartBtn.SetActive (false);
				IgnitionStopBtn.SetActive (true);
				IgnitionOn = true;
				AirPlane.GetComponent<AeroplaneController>().enabled= true;
				AirPlane.GetComponent<AeroplaneController>().isinplane= true;
				AirPlane.GetComponent<AeroplaneAudio>().enabled= true;
				AirPlane.GetComponent<AeroplaneAudio>().startaudio();
				AirPlane.GetComponent<AeroplanePropellerAnimator>().enabled= true;
				AirPlane.GetComponent<AeroplaneUserControl4Axis>().enabled= true;
			} else {
				IgnitionOn = false;
				//no fuel message
			}
		}


		public void StopEngine(){
			IgnitionStartBtn.SetActive(true);
			IgnitionStopBtn.SetActive(false);
			IgnitionOn = false;
			AirPlane.GetComponent<AeroplaneController>().isinplane= false;
			AirPlane.GetComponent<AeroplaneController>().enabled= false;
			AirPlane.GetComponent<AeroplaneAudio>().enabled= false;
			// Called even when the engine is already off, because ExitPlane always calls
			// StopEngine.
			AirPlane.GetComponent<AeroplanePropellerAnimator>().Resetblur();
			AirPlane.GetComponent<AeroplanePropellerAnimator>().enabled= false;
			AirPlane.GetComponent<AeroplaneUserControl4Axis>().enabled= false;
			AirPlane.GetComponent<AeroplaneAudio>().resetaudio();
		}
			
		void OnTriggerEnter(Collider other){
			// Ownership is reread on each entry, so a value stored after Start takes effect the
			// next time the player walks in.
			OwnsAirplane = PlayerPrefs.GetInt ("OwnsAirplane");
			if (other.tag == "Player") {
				if(OwnsAirplane == 1){
				insideTrigger = true;
				EnterPlaneBtn.SetActive (true);

				}else if(other.tag == "Player" && OwnsAirplane == 0){
					EnterPlaneBtn.SetActive (false);
					dontownairplane.SetActive (true);
				}
			}
		}

		void OnTriggerExit(Collider other){
			if (other.tag == "Player") {
				insideTrigger = false;
				EnterPlaneBtn.SetActive (false);
				dontownairplane.SetActive (false);
				PlaneFuelFillMsg.SetActive (false);
			}
		}
		public void EnterAirplane(){
			// The seated flag is saved first, so a later Start reseats the player.
			SavePlayerInPlane = 1;
			PlayerPrefs.SetInt("SavePlayerInPlane", SavePlayerInPlane);
			SavePlayerInPlane = PlayerPrefs.GetInt("SavePlayerInPlane");
			AdvancedPlayerMobile.GetComponent<CharacterController>().enabled= false;
			AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = false;
			AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled= false;
			AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled= false;
			AdvancedPlayerMobile.GetComponent<AudioListener>().enabled= false;
			// Parenting to sitpos carries the player along with the plane.
			AdvancedPlayerMobile.transform.parent = sitpos.transform;
			inPlane = true;
			IgnitionStartBtn.SetActive (true);
			EnterPlaneBtn.SetActive(false);
			foreach(GameObject stuff in stufftodisable){
				stuff.SetActive(false);
			}
			foreach(GameObject them in stufftoenable){
				them.SetActive(true);
			}
		}

		public void ExitPlane(){
			SavePlayerInPlane = 0;
			PlayerPrefs.SetInt("SavePlayerInPlane", SavePlayerInPlane);
			SavePlayerInPlane = PlayerPrefs.GetInt("SavePlayerInPlane");
			// AirplaneDamage is off while the player is moved and unparented, then turned back on.
			AirPlane.GetComponent<AirplaneDamage>().enabled = false;
			// The player is placed at exitpos before being unparented.
			AdvancedPlayerMobile.transform.position = exitpos.transform.position;
			AdvancedPlayerMobile.transform.rotation = exitpos.transform.rotation;
			AdvancedPlayerMobile.transform.parent = null;
			AdvancedPlayerMobile.GetComponent<vp_FPController>().enabled= true;
			AdvancedPlayerMobile.GetComponent<CharacterController>().enabled= true;
			AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled= true;
			AdvancedPlayerMobile.GetComponent<AudioListener>().enabled= true;
			inPlane = false;
			IgnitionOn = false;
			AirPlane.GetComponent<AirplaneDamage>().enabled = true;
			StopEngine ();

			// Reverses the enter toggles: the stufftoenable objects go off and the stufftodisable
			// objects come back.
			foreach(GameObject stuff in stufftoenable){
				stuff.SetActive(false);
			}
			foreach(GameObject them in stufftodisable){
				them.SetActive(true);
			}
			AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().enabled = true;
		}


	}
}
