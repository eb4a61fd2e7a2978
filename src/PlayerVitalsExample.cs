/*
 * Tracks the player's food, water, warmth, dryness, stamina and air, all starting at their max
 * values. Each frame, while the weather object exists, Update changes them at per-second rates
 * picked from the weather script's temperature, rain, snow and minute counter and from flags that
 * other objects set through the public toggle methods. Each change is sent to the status bar of
 * the same name through UltimateStatusBar.UpdateStatus. The values are then clamped, and threshold
 * checks switch effect components on AdvancedPlayerMobile and the warning objects on or off. The
 * eat, drink and health methods change vitals, play a sound and show a message on GameCanvas, and
 * SaveVitals and LoadVitals keep five of the vitals in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;
using UnityEngine.SceneManagement;

public class PlayerVitalsExample: MonoBehaviour {
	
	public GameObject FreezingWarningMsg;
	public GameObject StarvingWarningMsg;
	public GameObject ThirstWarningMsg;
	public GameObject DrowningWarningMsg;
	public GameObject SleepWarningMsg;

	public GameObject GameCanvas;
	
	public GameObject DrinkAudio;
	public GameObject EatAudio;
	public GameObject BurpAudio;
	public GameObject SickBurpAudio;
	public GameObject FartAudio;
	public GameObject DrowningAudio;
	public GameObject HeavyBreathingAudio;
	public GameObject SmallHealthAudio;
	public GameObject FullHealthAudio;

	/// <summary>
	/// These caps set the starting values, the restores and the scale of the status bars. The
	/// clamps in Update compare against a literal 100 instead, so raising one of these does not
	/// raise where that vital is clamped.
	/// </summary>
	public float maxffood =100;
	public float maxwater =100;
	public float maxwwarmth =100;
	public float maxddryness =100;
	public float maxstamina =100;
	public float maxair =100;

	public float attackDamage = 10;
	public GameObject AdvancedPlayerMobile;
	
	public GameObject EnterTrigger;

	public GameObject AircraftRig;
	
	private GameObject uniStormSystem; 
	private UniStormMobileWeatherSystem_C uniStormSystemScript;
	public GameObject playerWeather;

    /// <summary>
    /// These flags are set by the toggle methods further down, and Update reads them every frame.
    /// </summary>
    public bool isSheltered = false;
    public bool isAtFire = false;
    public bool isInWater = false;
    public bool NeedsSleep = false;
    public bool underwater = false;

		
	/// <summary>
	/// staminaCalculated is true while Run is held, through isrunning and stopedrunning.
	/// foodCalculated keeps the per-minute food and water drop from repeating while the counter
	/// stays at 59.
	/// </summary>
	private bool waterCalculated;
	private bool foodCalculated;
    private bool wwarmthCalculated;
    private bool ddrynessCalculated;
    private bool staminaCalculated;
    private bool airCalculated;

    public float ffood;
	public float water;
    public float wwarmth;
    public float ddryness;
    public float stamina;
    public float air;

    public int isgameloadedfrommenu;

    public vp_FPController ChangePlayerSpeeds;

	public GameObject clock;



	/// <summary>
	/// Awake runs before Start, so on a loaded game these max values are set first and then
	/// overwritten by LoadVitals. Air is never saved or loaded and keeps its max.
	/// </summary>
	void Awake()
	{
        water = maxwater;
        ffood = maxffood;
        wwarmth = maxwwarmth;
        ddryness = maxddryness;
        stamina = maxstamina;
        air = maxair;

        // Find the UniStorm Editor and get variables its self from the "UniStormSystemEditor" object
        uniStormSystem = GameObject.Find("UniStormSystemEditor");
        uniStormSystemScript = uniStormSystem.GetComponent<UniStormMobileWeatherSystem_C>();
    }
	// Use this for initialization
	void Start () {

        // Only a stored value of exactly 1 loads saved vitals. A missing key reads as 0 and keeps
        // the max values from Awake.
        isgameloadedfrommenu = PlayerPrefs.GetInt("isgameloadedfrommenu");
        if (isgameloadedfrommenu == 1)
        {
            LoadVitals();
        }

        if (uniStormSystem == null)
        {
            //  Throw a debug error in the console if you do not have the UniStorm Editor in your scene at all.
            Debug.LogError("<color=red>Null Reference:</color> You must have the UniStorm Editor in your scene and named 'UniStormSystemEditor'. Make sure your C# UniStorm Editor has this name. ");
        }
    }
	// Update is called once per frame
	void Update () {
	
        // Stops any null reference exceptions by first checking if you have the UniStorm Editor opened in your scene.
        if (uniStormSystem != null)
        {
        // When it is cold (50 or below) and the player is away from a fire, warmth drains at 1.5
        // per second, so a full 100 lasts about 67 seconds.
        if (uniStormSystemScript.temperature <=50 && isAtFire == false)
        {
                wwarmth -= Time.deltaTime * 1.5f;
                UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);

        }
        // Holding Run in the same cold adds 0.1 back, for a net drain of 1.4 per second. This
        // check reads vp_Input, while the stamina logic below reads CF2Input.
        if (uniStormSystemScript.temperature <=50 && isAtFire == false && vp_Input.GetButtonAny("Run"))
        {
                wwarmth += Time.deltaTime * 0.1f;
                UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);

            }
        // Underwater, air drains at 3.5 per second, taking about 29 seconds from 100 to 0. Above
        // water it refills at 30 per second, taking about 3.3 seconds from 0 to full.
        if (underwater == true)
        {
                air -= Time.deltaTime * 3.5f;
                UltimateStatusBar.UpdateStatus("air", air, maxair);
                
        }
        if (underwater == false)
        {
                air += Time.deltaTime * 30f;
                UltimateStatusBar.UpdateStatus("air", air, maxair);
            }
        // Fire and shelter effects stack. Sheltered at a fire, the player gains 4.5 warmth here,
        // 1.5 from the next block and 0.1 from the shelter block near the end, for 6.1 per second
        // in total.
        if (isAtFire ==true && isSheltered ==true)
        {
                wwarmth += Time.deltaTime *4.5f;
                UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);
                ddryness += Time.deltaTime * 4.5f;
                UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
        }  
        if (isAtFire ==true)
        {
                wwarmth += Time.deltaTime *1.5f;
                UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);

        }
        // Drying at a fire needs a rain intensity of 0 or below, so it stops as soon as any rain
        // is reported.
        if (isAtFire ==true && uniStormSystemScript.currentRainIntensity <= 0)
        {
                ddryness += Time.deltaTime *2.5f;
                UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
        }
        // When it is warm (60 or more), with no rain and out of water, warmth and dryness each
        // gain 2.5 per second. When the player is also unsheltered, the 51-or-more block below
        // adds 0.1 more dryness, for 2.6 per second.
        if(uniStormSystemScript.temperature >=60 && uniStormSystemScript.currentRainIntensity <= 0 && isInWater ==false)
        {
                wwarmth += Time.deltaTime *2.5f;
                UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);
                ddryness += Time.deltaTime * 2.5f;
                UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);

        }
        // This segment waits one in-game minute for the food and water status bars to go down.
        if (uniStormSystemScript.minuteCounter >= 59 && foodCalculated == false && waterCalculated == false)
        {
				// Each pass costs 2 food and 3 water. Starting full, food reaches 0 after 50
				// passes and water after 34; the 34th pass leaves -2, which is clamped to 0
				// further down.
				ffood -= 2;
				foodCalculated = true; 
                UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);

            water -= 3;
				foodCalculated = true; 
                UltimateStatusBar.UpdateStatus("Water", water, maxwater);


            }
			// Resets the functions variable once minute counter has been reached
        if (uniStormSystemScript.minuteCounter <= 58) 
        {
            // Once the counter drops back to 58 or lower, the latch opens again for the next time
            // it reaches 59.
            foodCalculated = false;
            foodCalculated = false;
        }

			if (CF2Input.GetButton("Run"))
			{
				isrunning ();
			} 
			else 
			{
				stopedrunning ();
			}
		// Running while tired lowers the controller's MotorAcceleration to 0.16, and no method in
		// this class sets it back.
		if (CF2Input.GetButton("Run") && NeedsSleep == true)
		{
				ChangePlayerSpeeds.MotorAcceleration = 0.16f;
	
		}
			// Running drains stamina at 1.5 per second when rested and 4.5 when tired, which is
			// about 67 or 22 seconds of running from 100.
			if (staminaCalculated == true && NeedsSleep == false)
			{
					stamina -= Time.deltaTime * 1.5f;
					UltimateStatusBar.UpdateStatus("Stamina", stamina, maxstamina);

			} else
			if (staminaCalculated == true && NeedsSleep == true)
			{
					stamina -= Time.deltaTime * 4.5f;
					UltimateStatusBar.UpdateStatus("Stamina", stamina, maxstamina);

			}
				// Not running, stamina recovers at 5.5 per second when rested and 2.5 when tired,
				// so it is full again after about 18 or 40 seconds from 0.
				if (staminaCalculated == false && NeedsSleep == false)
				{
						stamina += Time.deltaTime * 5.5f;
						UltimateStatusBar.UpdateStatus("Stamina", stamina, maxstamina);

				} 
				if (staminaCalculated == false && NeedsSleep == true)
				{
						stamina += Time.deltaTime * 2.5f;
						UltimateStatusBar.UpdateStatus("Stamina", stamina, maxstamina);
				}


				if (stamina >= 100)
				{
					stamina = 100;

				}
			// At 0 stamina the value is held at 0, and food then drains at 0.5 and water at 1.0
			// per second while the heavy breathing sound plays.
			if (stamina <= 0)
			{
				stamina = 0;
					ffood -= Time.deltaTime * 0.5f;
					UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
					water -= Time.deltaTime * 1.0f;
					UltimateStatusBar.UpdateStatus("Water", water, maxwater);
					HeavyBreathingAudio.SetActive(true);

			}

			// Heavy breathing stops only at 1 or more, so between 0 and 1 the sound keeps its last
			// state. The air, warmth, water and food checks below leave the same gap between 0 and
			// 1.
			if (stamina >= 1)
			{
				HeavyBreathingAudio.SetActive(false);
			}

		// When it is warm (51 or more), with no rain and out of water, an unsheltered player
		// slowly dries at 0.1 per second.
		if (uniStormSystemScript.temperature >=51 && isSheltered == false && uniStormSystemScript.currentRainIntensity <= 0 && isInWater == false)
		{
					ddryness += Time.deltaTime * 0.1f;
                    UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);

            }
		// In the same weather but standing in water, warmth drops 0.02 and dryness 0.9 per second,
		// on top of the in-water block near the end.
		if (uniStormSystemScript.temperature >=51 && isSheltered == false && uniStormSystemScript.currentRainIntensity <= 0 && isInWater == true )
				{
						wwarmth -= Time.deltaTime * 0.02f;
                        UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);
                        ddryness -= Time.deltaTime * 0.9f;
                        UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
                }
		// && binds tighter than ||, so this reads as rain or snow at 50 or more while unsheltered.
		// It takes 1.5 dryness and 0.5 warmth per second.
		if (uniStormSystemScript.currentRainIntensity >= 50 && isSheltered == false || uniStormSystemScript.currentSnowIntensity >= 50 && isSheltered == false)
		{
					ddryness -= Time.deltaTime * 1.5f;
                    UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
                    wwarmth -= Time.deltaTime * 0.5f;
                    UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);

            }

				if (ddryness <= 0)
				{
					ddryness = 0; //Wet
				}

                // Running out of air enables the Drowning component and shows the warning and the
                // sound. They are turned off only once air is back at 1 or more.
                if (air <= 0)
			    {
			air = 0; // out of air drown
			drownplayer();
					DrowningAudio.SetActive(true);
					DrowningWarningMsg.SetActive(true);
		}

				if (air >= 100)
				{
					air = 100;
				}
				if (air >= 1)
				{
					DrowningWarningMsg.SetActive(false);
					dontdrownplayer();
					DrowningAudio.SetActive(false);
			}
				if (wwarmth >= 100)
				{
					wwarmth = 100;
				}
				// At 0 warmth the Freezing component and its warning switch on, and they switch
				// off at 1 or more. For example, warmth climbing back from 0 at 0.1 per second
				// keeps Freezing on for about 10 seconds.
				if (wwarmth <= 0)
				{
					wwarmth = 0; // Freezing
					Freezeplayer();
					FreezingWarningMsg.SetActive(true);
				}
				if (wwarmth >= 1)
				{
					dontFreezeplayer();
					FreezingWarningMsg.SetActive(false);
				}

				if (ddryness >= 100)
				{
					ddryness = 100;
				}
				if (ddryness <= 0)
				{
					ddryness = 0; //Wet
				}




				// Water at 0 enables the Dehidrated component through damageplayer2, and ok2
				// disables it again at 1 or more.
				if (water <= 0)
				{
					water = 0; // Dehidrated

					damageplayer2();
				}
				if (water >= 1)
				{
					ok2();
				}
				if (water >= 100)
				{
					water = 100;
				}

				if (ffood >= 100)
				{
					ffood = 100;
				}
				if (ffood <= 0)
				{
					ffood = 0; // starving
					Starveplayer();
					StarvingWarningMsg.SetActive(true);
				}
				if (ffood >= 1)
				{
					dontStarveplayer();
					StarvingWarningMsg.SetActive(false);
				}


				// These last two blocks run after the clamps above, so they can leave warmth or
				// dryness slightly outside 0 to 100 until the next frame clamps them. In water,
				// dryness drops 2.5 and warmth 0.5 per second, whatever the weather.
				if (isInWater == true)
				{
						ddryness -= Time.deltaTime * 2.5f;
                    UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
                        wwarmth -= Time.deltaTime * 0.5f;
                    UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);

                }


				// In a shelter, warmth and dryness each gain 0.1 per second.
				if (isSheltered == true)
				{
						wwarmth += Time.deltaTime * 0.1f;
                        UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);
                        ddryness += Time.deltaTime * 0.1f;
                        UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
                }
				else if (isSheltered == true && isAtFire == true)
				{
						ddryness += Time.deltaTime * 0.5f;
                        UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);

				}
		}
	}

	public void damageplayer ()
	{
		// Harm applies to the unsheltered player with no fire when it is cold, or when the minute
		// counter is 58 or higher.
		if ((uniStormSystemScript.temperature <= 50 || uniStormSystemScript.minuteCounter >= 58) && isSheltered == false && isAtFire == false)
		{
			AdvancedPlayerMobile.GetComponent<PlayerHealth1>().Freezing();
			AdvancedPlayerMobile.GetComponent<PlayerHealth1>().CheckPlayerCondiotion();
		}
	}
	
		/// <summary>
		/// Entering a shelter also deactivates playerWeather, and notinshelter reactivates it.
		/// </summary>
		public void inshelter()
	{
			isSheltered = true;
		playerWeather.SetActive(false);
    }

    public void notinshelter()
	{
			
			isSheltered = false;
		playerWeather.SetActive(true);
    }
	

	/// <summary>
	/// Touching water (isInWater) and being submerged (underwater) are separate flags. The first
	/// drives dryness and warmth, and the second drives air.
	/// </summary>
	public void inwater()
	{
		isInWater = true;
	}
	
	public void outwater()
	{
		isInWater = false;
	}

	public void UnderWater()
	{
		underwater = true;
	}

	public void HeadAbovewater()
	{
		underwater = false;
	}

	public void AtFire()
	{
		isAtFire = true;
	}
	public void NotAtFire()
	{
		isAtFire = false;
	}

	/// <summary>
	/// Update calls this or stopedrunning every frame according to the Run button, so a value set
	/// from outside lasts only one frame.
	/// </summary>
	public void isrunning()
	{
			staminaCalculated = true;
	}

	public void stopedrunning()
	{
			staminaCalculated = false;
	}

	/// <summary>
	/// The Reduce methods subtract without clamping. Update clamps food and water at 0 on the next
	/// frame, and then the threshold checks run.
	/// </summary>
	public void ReduceWater(int reducewater)
	{
			water -= reducewater;
            UltimateStatusBar.UpdateStatus("Water", water, maxwater);

    }

	public void ReduceFood(int reducefood)
	{
			ffood -= reducefood;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);

    }
	/// <summary>
	/// Berries add the same amount to both food and water. In every eat and drink method the
	/// message text is fixed, so it does not follow the amount passed in.
	/// </summary>
	public void eatberrys (int foodadded)
	{
		ffood += foodadded;
		water += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            UltimateStatusBar.UpdateStatus("Water", water, maxwater);

            EatAudio.GetComponent<AudioSource>().Play();

				GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate Some Berrys, + 1 Food + 1 Water");


		}
	public void eatmeat (int foodadded)
	{
		ffood += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            EatAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate a Well Done Cooked Steak, + 25 Food");
	}
	public void eatrawfish (int foodadded)
	{
		ffood += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            EatAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate Raw Fish, + 5 Food");
	}
	public void eatcookedfish (int foodadded)
	{
		ffood += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            EatAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate a Tasty Cooked Fish, + 25 Food");
	}
	/// <summary>
	/// Raw meat also calls foodpoisioning on the player's health, plays a burp and starts
	/// fartsound, which plays the fart clip 20 seconds later.
	/// </summary>
	public void eatrawmeat (int foodadded)
	{
		ffood += foodadded;
		AdvancedPlayerMobile.GetComponent<PlayerHealth1>().foodpoisioning();
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            BurpAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate Raw Meat Your Stomach Growls, + 5 Food");
                StartCoroutine(fartsound());
		}
	public void eatdogfood (int foodadded)
	{
		ffood += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            EatAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate Some Jelly Beefy Dog Food, + 25 Food");
		}
	public void eatapple (int foodadded)
	{
		ffood += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            EatAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate Some Juicy Apple, + 25 Food");
		}
	public void eatbanana (int foodadded)
	{
		ffood += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            EatAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate Some Banana, + 25 Food");
		}
	public void eattunafish (int foodadded)
	{
		ffood += foodadded;
            UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
            EatAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You ate Some Tuna Fish, + 50 Food");
		}
	public void drinkfizzyloca (int wateradded)
	{
		water += wateradded;
            UltimateStatusBar.UpdateStatus("Water", water, maxwater);
            DrinkAudio.GetComponent<AudioSource>().Play();
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You Drink Some Fizzy Loca, + 50 Water");
		}
	public void drinkwater (int wateradded)
	{
		water += wateradded;
            DrinkAudio.GetComponent<AudioSource>().Play();
            UltimateStatusBar.UpdateStatus("Water", water, maxwater);
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You Drink Fresh Water, + 50 Water");
		}
	/// <summary>
	/// This method subtracts wateradded, so a positive argument lowers water, while the next method
	/// adds it. Both call waterpoisioning.
	/// </summary>
	public void drinkdirtywater(int wateradded)
	{
			water -= wateradded;
            DrinkAudio.GetComponent<AudioSource>().Play();
            AdvancedPlayerMobile.GetComponent<PlayerHealth1>().waterpoisioning();
            UltimateStatusBar.UpdateStatus("Water", water, maxwater);
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You Drink Salty Water and Feel Sick, - 25 Water");
		}
	public void drinkseawater(int wateradded)
	{
		water += wateradded;
            DrinkAudio.GetComponent<AudioSource>().Play();
            AdvancedPlayerMobile.GetComponent<PlayerHealth1>().waterpoisioning();
            UltimateStatusBar.UpdateStatus("Water", water, maxwater);
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
				GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You Drink Dirty Water and Feel Sick, + 5 Water");
		}



	// Sleep function
	public void asleep()
	{
        clock.GetComponent<UniStorm_Clock_C>().sleeping = true;
    }

	/// <summary>
	/// NeedsSleep makes running drain stamina three times as fast, cuts recovery from 5.5 to 2.5
	/// per second and lowers acceleration while running.
	/// </summary>
	public void Tired ()
	{
        NeedsSleep = true;
        SleepWarningMsg.SetActive(true);
	}
	/// <summary>
	/// Waking resets the hour on the clock object and clears its sleeping flag before clearing the
	/// tired state.
	/// </summary>
	public void NotTired ()
	{
        clock.GetComponent<UniStorm_Clock_C>().ResetHour();
        clock.GetComponent<UniStorm_Clock_C>().sleeping = false;
        NeedsSleep = false;
		SleepWarningMsg.SetActive(false);
	}

	public void damageplayer1 ()
	{
			AdvancedPlayerMobile.GetComponent<PlayerHealth1>().Hunger();
		}
	/// <summary>
	/// Update calls these effect toggles on every frame that their threshold holds, so enabled is
	/// set to the same value over and over.
	/// </summary>
	public void damageplayer2 ()
	{
		AdvancedPlayerMobile.GetComponent<Dehidrated>().enabled = true;
		ThirstWarningMsg.SetActive(true);
	}
	public void ok2 ()
	{
		AdvancedPlayerMobile.GetComponent<Dehidrated>().enabled = false;
		ThirstWarningMsg.SetActive(false);
	}
	
	public void drownplayer ()
	{
		AdvancedPlayerMobile.GetComponent<Drowning>().enabled = true;
	}
	public void dontdrownplayer ()
	{
		AdvancedPlayerMobile.GetComponent<Drowning>().enabled = false;
	}
	
	public void Freezeplayer ()
	{
		AdvancedPlayerMobile.GetComponent<Freezing>().enabled = true;
	}
	public void dontFreezeplayer ()
	{
		AdvancedPlayerMobile.GetComponent<Freezing>().enabled = false;
	}

	public void Starveplayer ()
	{
		AdvancedPlayerMobile.GetComponent<Starving>().enabled = true;
	}
	public void dontStarveplayer ()
	{
		AdvancedPlayerMobile.GetComponent<Starving>().enabled = false;
	}


    public void smallhealth ()
    {
        SmallHealthAudio.GetComponent<AudioSource>().Play();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You Used A Bandage, + 25 Health");

    }

    public void fullhealth ()
    {
        FullHealthAudio.GetComponent<AudioSource>().Play();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().FoodHealthMsgs();
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ("You Used A Medkit, + 100 Health");
    }

    private IEnumerator fartsound()
	{
		yield return new WaitForSeconds(20f);
		FartAudio.GetComponent<AudioSource>().Play();
		StopCoroutine(fartsound());

	}

	/// <summary>
	/// Saves five vitals under their field names; air is not saved.
	/// </summary>
	public void SaveVitals()
    {
        PlayerPrefs.SetFloat("ffood", ffood);
        PlayerPrefs.SetFloat("water", water);
        PlayerPrefs.SetFloat("wwarmth", wwarmth);
        PlayerPrefs.SetFloat("ddryness", ddryness);
        PlayerPrefs.SetFloat("stamina", stamina);
    }

    /// <summary>
    /// Missing keys read as 0. Loading with no saved data therefore sets all five vitals to 0, and
    /// the next Update switches on the starving, freezing, thirst and heavy breathing effects.
    /// </summary>
    public void LoadVitals()
    {
        ffood = PlayerPrefs.GetFloat("ffood", 0);
        water = PlayerPrefs.GetFloat("water", 0);
        wwarmth = PlayerPrefs.GetFloat("wwarmth", 0);
        ddryness = PlayerPrefs.GetFloat("ddryness", 0);
        stamina = PlayerPrefs.GetFloat("stamina", 0);

        UltimateStatusBar.UpdateStatus("Stamina", stamina, maxstamina);
        UltimateStatusBar.UpdateStatus("Water", water, maxwater);
        UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
        UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
        UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);
    }

    /// <summary>
    /// Refills every vital except air to its max field and refreshes the bars.
    /// </summary>
    public void RestoreVitals()
    {
        water = maxwater;
        ffood = maxffood;
        wwarmth = maxwwarmth;
        ddryness = maxddryness;
        stamina = maxstamina;

        UltimateStatusBar.UpdateStatus("Stamina", stamina, maxstamina);
        UltimateStatusBar.UpdateStatus("Water", water, maxwater);
        UltimateStatusBar.UpdateStatus("Food", ffood, maxffood);
        UltimateStatusBar.UpdateStatus("Dryness", ddryness, maxddryness);
        UltimateStatusBar.UpdateStatus("Warmth", wwarmth, maxwwarmth);
    }

}
