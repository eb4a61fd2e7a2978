/*
 * Lets the player board and leave a pickup truck and runs its fuel-limited ignition. The trigger
 * callbacks show the enter button only when the PlayerPrefs key "OwnsTruck" is 1. enter swaps the
 * on-foot controllers and UI for the truck camera and controls, and SeatPlayer finishes seating
 * one second later. exit undoes this, and playerinputon restores on-foot input a second after
 * that. Update reads the truck's speed, clamps Fuel, stops the engine when the tank counts as
 * empty and drains fuel by speed band while IgnitionOn is set. Fuel and whether the player is
 * seated persist in PlayerPrefs, and Start restores both.
 */
using System.Collections;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

public class EnterPickup : MonoBehaviour
{
	public GameObject Boat;

	public GameObject BoatHolder;

	private bool insideTrigger;

	public GameObject[] stufftodisable;

	public GameObject[] stufftoenable;

	public GameObject[] CarCamAndControllerOn;

	public GameObject[] CarCamAndControllerOff;

	public GameObject handbrakeicon;

	public GameObject Pickup;

	public GameObject Player;

	public GameObject Enterbtn;

	public GameObject CarCamera;

	public GameObject Model_Hero;

	public GameObject incarplayer;

	public GameObject doorhinge;

	public GameObject doorhingeshut;

	public GameObject CarTouchController;

	public GameObject RoadKillTrigger;
	public GameObject fuelBar;
	public GameObject fuelTxt;

	public GameObject SimpleStatusBar;

	public GameObject NoKeysTxt;

	public GameObject weather;

    public int CarKeys;

	public float Fuel;

	public bool incar;

	public bool FuelInTank;

	public bool IgnitionOn;

	private GameObject GameCanvas;

	public GameObject FuelingAudio;

	public GameObject IgnitionCamera;

	public GameObject StarterMotorAudio;

	public GameObject IgnitionStartBtn;

	public GameObject IgnitionStopBtn;

	public float speed;

	public int isgameloadedfrommenu;

    /// <summary>
    /// maxFuel is only the full-scale value passed to UltimateStatusBar.UpdateStatus; the clamp in
    /// Update uses the literal 100, so changing maxFuel does not change the cap.
    /// </summary>
    public float maxFuel = 100f;
	
    public int OwnsTruck;
					
	/// <summary>
	/// Mirrors the PlayerPrefs key of the same name: 1 while seated in the truck and 0 on foot.
	/// Start uses it to put the player back in the truck on load.
	/// </summary>
	public int SavePlayerInCar;
			
	public GameObject FuelFillMsg;
				/// <summary>
				/// Key that starts the engine while incar is true; the stop key is fixed to X in
				/// Update.
				/// </summary>
				public KeyCode StartEngi = KeyCode.I;
    void Start()
				{
					SavePlayerInCar = PlayerPrefs.GetInt("SavePlayerInCar");
					OwnsTruck = PlayerPrefs.GetInt ("OwnsTruck");
					GameCanvas = GameObject.FindWithTag("GameCanvas");
        isgameloadedfrommenu = PlayerPrefs.GetInt ("isgameloadedfrommenu");
				// Fuel is restored from PlayerPrefs only when "isgameloadedfrommenu" is 1;
				// otherwise it keeps its inspector value.
				if(isgameloadedfrommenu == 1)
				{
					LoadFuelInTruck();
				}
				// Re-entering here runs the whole enter sequence, including the door animation and
				// the one-second SeatPlayer delay.
				if(SavePlayerInCar == 1)
				{
								enter ();
				}
				}

				public void SaveFuelInTruck()
				{
					PlayerPrefs.SetFloat ("Fuel", Fuel);
				}

				 public void LoadFuelInTruck()
				{
					// A missing key yields 0, so a load with no saved value starts with an empty
					// tank.
					Fuel = PlayerPrefs.GetFloat ("Fuel", 0.0f);
					UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
				}

				/// <summary>
				/// Adds fuelToAdd with no cap; Update clamps the result to 100 on the next frame.
				/// The sum is written to PlayerPrefs and read back, so Fuel equals the stored
				/// float. It also shows the fuel bar and text that exit hides.
				/// </summary>
				public void FuelFiller(int fuelToAdd)
				{
					SimpleStatusBar.GetComponent<Image> ().enabled = true;
					fuelBar.GetComponent<Image> ().enabled = true;
					fuelTxt.GetComponent<Text> ().enabled = true;
					Fuel += fuelToAdd;
					PlayerPrefs.SetFloat ("Fuel", Fuel);
					Fuel = PlayerPrefs.GetFloat ("Fuel", 0.0f);
					UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
					FuelingAudio.GetComponent<AudioSource> ().Play ();
				}
				
				public void CheckFuelLevel()
				{
					UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
				}

    void Update()
				{
        // Rigidbody speed in m/s times 3.6 gives km/h, which the fuel bands below compare against;
        // for example, 10 m/s reads as 36.
        speed = Pickup.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
					if(CF2Input.GetKeyDown(StartEngi) && incar == true)
					{StartEngine(); }
					if(CF2Input.GetKeyDown(KeyCode.X) && incar == true)
					{StopEngine (); }
					// Between 0 and 1 none of these branches change FuelInTank, so it keeps its
					// previous value. For example, at 0.5 after a full tank it stays true.
					if (Fuel >= 1) 
					{FuelInTank = true;}
				if (Fuel <= 0.0f)
				{Fuel = 0.0f;FuelInTank = false;}
				if (Fuel >= 100.0f) 
				{Fuel = 100.0f;FuelInTank = true;}
					// Cuts the engine once FuelInTank turns false while the player is seated.
					if (IgnitionOn == true && incar == true && FuelInTank == false) 
					{StopEngine ();}
					if (Fuel <= 0 && incar == true) 
					{FuelFillMsg.SetActive (true);}
					if (Fuel >= 1 && incar == true) 
					{FuelFillMsg.SetActive (false);}
				
				// Fuel Usage!
				
				if(IgnitionOn == true)
				{
        // While the ignition is on, 0.01 per second drains at any speed, and the band checks below
        // add a second drain. At 50 km/h the total is 0.01 + 0.04 = 0.05 per second, so 100 units
        // last 2000 seconds.
        Fuel -= Time.deltaTime * 0.01f;
        UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
				}
				// The bands add 0.03 from 2 to 30 km/h, 0.04 above 30 up to 61, 0.05 above 61 up
				// to 78, and 0.08 above 78. Below 2 km/h only the idle drain applies. These drains
				// run after the clamp, so Fuel can dip below 0 until the next frame clamps it.
				if (IgnitionOn == true && speed >= 2 && speed <= 30) 
				{			
								Fuel -= Time.deltaTime * 0.03f;
        UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
				}
				if (IgnitionOn == true && speed > 30 && speed <= 61) 
				{			
								Fuel -= Time.deltaTime * 0.04f;
        UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
				}
				if (IgnitionOn == true && speed > 61 && speed <= 78) 
				{			
								Fuel -= Time.deltaTime * 0.05f;
        UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
				}
				if (IgnitionOn == true && speed > 78) 
				{			
								Fuel -= Time.deltaTime * 0.08f;
        UltimateStatusBar.UpdateStatus ("Fuel", Fuel, maxFuel);
				}
				}


			/// <summary>
			/// Needs at least 1 unit of fuel. With less, it plays only the starter sound and leaves
			/// IgnitionOn false.
			/// </summary>
			public void StartEngine()
				{
					if (Fuel >= 1)
					{

					StarterMotorAudio.GetComponent<AudioSource> ().Play ();

					IgnitionStartBtn.SetActive (false);

					IgnitionStopBtn.SetActive (true);

						Pickup.GetComponent<collisionSound>().enabled = true;
						// Hands driving to the car's control, gearbox and engine audio before
						// IgnitionOn is set, which starts the fuel drain in Update.
						Pickup.GetComponent<car>().controlon();
            Pickup.GetComponent<GearBox>().enabled = true;
						Pickup.GetComponent<AudioSource> ().Play ();
            IgnitionOn = true;
					}
					else 
					{
					StarterMotorAudio.GetComponent<AudioSource> ().Play ();
					IgnitionOn = false;
					}
				}
				/// <summary>
				/// Reverses StartEngine, applies the car's emergency handbrake and shows the
				/// handbrake icon; it runs whether or not the engine was on.
				/// </summary>
				public void StopEngine()
				{

					Pickup.GetComponent<car>().controlled = false;

					StarterMotorAudio.GetComponent<AudioSource> ().Stop ();

					IgnitionStartBtn.SetActive (true);

					IgnitionStopBtn.SetActive (false);

					Pickup.GetComponent<collisionSound>().enabled = false;
						Pickup.GetComponent<car>().braked = true;
						Pickup.GetComponent<car>().EmergancyHandBrake();
						Pickup.GetComponent<car>().controloff();
          Pickup.GetComponent<GearBox>().enabled = false;
						Pickup.GetComponent<AudioSource> ().Stop ();
						IgnitionOn = false;
					handbrakeicon.SetActive (true);
				}
        void OnTriggerEnter(Collider other) 
				{
          // Ownership is reread from PlayerPrefs on each entry, so a change to "OwnsTruck" since
          // Start takes effect here.
          OwnsTruck = PlayerPrefs.GetInt("OwnsTruck");
          if (other.tag == "Player")
          {
            if (OwnsTruck == 1)
            {
              UltimateStatusBar.UpdateStatus("Fuel", Fuel, maxFuel);
              insideTrigger = true;
              Enterbtn.SetActive(true);
            }
						else if (other.tag == "Player" && OwnsTruck == 0)
						{
              Enterbtn.SetActive(false);
              NoKeysTxt.SetActive(true);
						}
					}
				}

				void OnTriggerExit(Collider other) 
				{
          
					if (other.tag == "Player") 
					{
                        insideTrigger = true;
                        Enterbtn.SetActive (false);
                        NoKeysTxt.SetActive (false);
            FuelFillMsg.SetActive (false);
          }
        }
			public void enter()
				{
					// While seated, the Player is tagged "Truck", so checks for the "Player" tag,
					// such as this script's triggers, no longer match it until exit restores the
					// tag.
					Player.tag = "Truck";
					SavePlayerInCar = 1;
					PlayerPrefs.SetInt ("SavePlayerInCar", SavePlayerInCar);
					SavePlayerInCar = PlayerPrefs.GetInt ("SavePlayerInCar");
					// A boat carried by the Player is moved onto the truck: it is parented to
					// Pickup, snapped to BoatHolder's position and rotation, then parented to
					// BoatHolder.
					if(Boat.transform.parent == Player.transform)
					{
							Boat.transform.parent = Pickup.transform;
            Boat.transform.position = BoatHolder.transform.position;
            Boat.transform.rotation = BoatHolder.transform.rotation;
            Boat.transform.parent = BoatHolder.transform;
					}
				
					// Every entry step is inside this loop, so all of them, and the SeatPlayer
					// coroutine, repeat once per element of stufftodisable. None of them run when
					// that array is empty, and only stuff.SetActive differs between passes.
					foreach(GameObject stuff in stufftodisable)
					{
									CarCamera.SetActive(true);
									Pickup.GetComponent<car>().playerout = false;
						GameCanvas.GetComponent<CraftingAndHealthMsgs>().invehicle = true;
            			    Player.GetComponent<CharacterController>().enabled = false;
            			    Player.GetComponent<vp_FPController>().enabled = false;
            			    Player.GetComponent<AudioListener>().enabled = false;
            			    Player.GetComponent<UFPSControlFreak2Input>().enabled = false;
            			    Player.GetComponent<vp_SimpleHUD>().enabled = false;
            weather.transform.parent = Pickup.transform;
						// Parenting Player and weather to Pickup makes them ride with the truck;
						// exit moves weather back under Player and unparents Player.
						Player.transform.parent = Pickup.transform;
						incar = true;
									CarCamera.SetActive(true);
									Model_Hero.SetActive(true);
									CarTouchController.SetActive (true);
									RoadKillTrigger.SetActive (true);
						Pickup.GetComponent<Animation>().Play("OpenCarDoor");
						Pickup.GetComponent<BoxCollider>().enabled = true;
						doorhinge.GetComponent<AudioSource> ().Play ();
									Enterbtn.SetActive(false);
									stuff.SetActive(false);
						SimpleStatusBar.GetComponent<Image> ().enabled = true;
						fuelBar.GetComponent<Image> ().enabled = true;
						fuelTxt.GetComponent<Text> ().enabled = true;
            UltimateStatusBar.UpdateStatus("Fuel", Fuel, maxFuel);
            StartCoroutine(SeatPlayer());
					}
				}
				 /// <summary>
				 /// Shows the start button unless the stop button is already active, so a running
				 /// engine keeps its stop button. After one second it swaps Model_Hero for
				 /// incarplayer, plays the door-shut animation, moves doorhinge to doorhingeshut
				 /// and activates each CarCamAndControllerOn object.
				 /// </summary>
				 IEnumerator SeatPlayer()
            {
				
				if(IgnitionStopBtn.activeSelf == true)
				{
					IgnitionStartBtn.SetActive(false);
				}
				else
				{
					IgnitionStartBtn.SetActive (true);
				}
            yield return new WaitForSeconds(1f);
			Model_Hero.SetActive(false);
						incarplayer.SetActive(true);
						Pickup.GetComponent<Animation>().Play("Shutdoor");

						doorhinge.transform.position = doorhingeshut.transform.position;
					foreach(GameObject camOrController in CarCamAndControllerOn)
					{
						camOrController.SetActive(true);
					}
            }
			/// <summary>
			/// Restores the "Player" tag, clears SavePlayerInCar and moves a boat held at
			/// BoatHolder back under Player without repositioning it.
			/// </summary>
			public void exit()
				{
					Player.tag = "Player";
					SavePlayerInCar = 0;
					PlayerPrefs.SetInt ("SavePlayerInCar", SavePlayerInCar);
					SavePlayerInCar = PlayerPrefs.GetInt ("SavePlayerInCar");
					
					if(Boat.transform.parent == BoatHolder.transform)
					{
							Boat.transform.parent = Player.transform;
					}
				
					// As in enter, every exit step repeats per element of stufftoenable and is
					// skipped if that array is empty. The CarCamAndControllerOff loop after it
					// runs either way.
					foreach(GameObject stuff in stufftoenable)
					{
						incar = false;
						GameCanvas.GetComponent<CraftingAndHealthMsgs>().invehicle = false;

						IgnitionCamera.SetActive(false);
						Player.transform.parent = null;
			    Player.GetComponent<CharacterController>().enabled = true;
			    Player.GetComponent<vp_FPController>().enabled = true;
			    Player.GetComponent<AudioListener>().enabled = true;
			    Player.GetComponent<vp_SimpleHUD>().enabled = true;
						CarTouchController.SetActive (false);
						handbrakeicon.SetActive (false);

						stuff.SetActive (true);
						weather.transform.parent = Player.transform;
						incarplayer.SetActive(false);
									CarCamera.SetActive(false);
									RoadKillTrigger.SetActive (false);
						doorhingeshut.GetComponent<AudioSource> ().Play ();
						SimpleStatusBar.GetComponent<Image> ().enabled = false;
						fuelBar.GetComponent<Image> ().enabled = false;
						fuelTxt.GetComponent<Text> ().enabled = false;
            
						// enter disables UFPSControlFreak2Input, and it comes back only after
						// playerinputon's one-second wait, at the same moment the car's playerout
						// flag is set.
						StartCoroutine (playerinputon());
					}
				foreach(GameObject camOrController in CarCamAndControllerOff)
				{
					camOrController.SetActive(false);
				}
				}
   IEnumerator playerinputon()
        {
			yield return new WaitForSeconds(1f);
						Pickup.GetComponent<car>().playerout = true;
            Player.GetComponent<UFPSControlFreak2Input>().enabled = true;
        }
}
