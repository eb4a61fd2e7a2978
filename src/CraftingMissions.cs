/*
 * Tracks one-time survival missions. Each mission is saved in PlayerPrefs under its own key as 0
 * (not done) or 2 (done), and treasure crates are counted toward 14. Gameplay scripts call a
 * completion method such as KillAStag or AddCrate. The first time, that method saves the flag,
 * adds coins to the stored total, shows the mission's popup, plays two sounds, sets GamePaused and
 * starts a coroutine that shows an interstitial ad two seconds later. Update turns GamePaused into
 * Time.timeScale, and Close clears it. OpenMissionSummary reloads every flag and switches on the
 * matching CompleteTicks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using ChartboostSDK;

public class CraftingMissions : MonoBehaviour
{
	/// <summary>
	/// Holds the last "isShowAds" value read by one of the Show...Ad methods; every call overwrites
	/// it.
	/// </summary>
	public int NOADS;
	/// <summary>
	/// Update reads this on every frame to freeze (true) or run (false) the game clock. Each
	/// first-time completion and OpenMissionSummary set it, and Close is the only shown method that
	/// clears it.
	/// </summary>
	public bool GamePaused;
	public GameObject InfoPanel;
	public GameObject Missions;
	/// <summary>
	/// Completion popups indexed by mission from 0 to 25, in the same order as CompleteTicks. The
	/// array needs at least 26 entries, or the higher-index completions throw
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] MissionSucces;

	/// <summary>
	/// Summary ticks with the same index mapping as MissionSucces. The shown code only ever
	/// activates them, so a tick stays on once OpenMissionSummary has set it.
	/// </summary>
	public GameObject[] CompleteTicks;

	public AudioSource CompletedSound;
	public AudioSource CashSound;


	/// <summary>
	/// Working copy of the coin total. Each reward reloads it from PlayerPrefs before adding, so
	/// the saved value is the one that counts.
	/// </summary>
	public int Coins;
	public const string COINS = "PLAYER_COINS";
	public Text TreasureCratesFoundText;

	/// <summary>
	/// Mission flags mirrored from PlayerPrefs keys of the same name: 0 when the key is missing, 2
	/// once completed. Completion methods only test for 2, so any other stored value counts as not
	/// done.
	/// </summary>
	public int FindBanditCamp;
	public int KillStag;
	public int KillWolf;
	public int KillMonster;
	public int CatchFish;
	public int CookFish;
	public int BoilWater;
	public int ChopTree;
	public int MineRock;
	public int BuildFoundation;
	public int BuildStorageCrate;
	public int BuildFire;
	public int BuildBed;
	public int BuildFurnace;
	public int BuildWorkBench;
	public int BuildSleepingBag;
	public int BuildChair;
	public int BuildTable;
	public int BuildFirePlace;
	public int BuildTorchStand;
	public int BuildCeilingLight;
	public int BuildAnimalTrap;
	public int BuildFishTrap;
	/// <summary>
	/// A count rather than a flag: 0 to 14 while collecting, 15 once the crate reward has been
	/// paid, and higher if crates keep being added.
	/// </summary>
	public int TreasureCratesFound;
	public int KillBear;
	public int KillRabbit;

	public string Complete = "Mission Complete";


	void Start ()
	{
		// The completion guards below compare these fields, not PlayerPrefs, so they depend on
		// this load having run. A field still at its default of 0 would let a finished mission pay
		// out again.
		FindBanditCamp = PlayerPrefs.GetInt ("FindBanditCamp");
		KillStag = PlayerPrefs.GetInt ("KillStag");
		KillWolf = PlayerPrefs.GetInt ("KillWolf");
		KillMonster = PlayerPrefs.GetInt ("KillMonster");
		CatchFish = PlayerPrefs.GetInt ("CatchFish");
		CookFish = PlayerPrefs.GetInt ("CookFish");
		BoilWater = PlayerPrefs.GetInt ("BoilWater");
		ChopTree = PlayerPrefs.GetInt ("ChopTree");
		MineRock = PlayerPrefs.GetInt ("MineRock");
		BuildFoundation = PlayerPrefs.GetInt ("BuildFoundation");
		BuildStorageCrate = PlayerPrefs.GetInt ("BuildStorageCrate");
		BuildFire = PlayerPrefs.GetInt ("BuildFire");
		BuildBed = PlayerPrefs.GetInt ("BuildBed");

		TreasureCratesFound = PlayerPrefs.GetInt ("TreasureCratesFound");
		// The count is shown as n/14. Values above 14 (15 once the goal is done) show as "14/14".
		TreasureCratesFoundText.text = Mathf.Min (TreasureCratesFound, 14) + "/14";


		BuildFurnace = PlayerPrefs.GetInt ("BuildFurnace");
		BuildWorkBench = PlayerPrefs.GetInt ("BuildWorkBench");
		BuildSleepingBag = PlayerPrefs.GetInt ("BuildSleepingBag");
		BuildChair = PlayerPrefs.GetInt ("BuildChair");
		BuildTable = PlayerPrefs.GetInt ("BuildTable");
		BuildFirePlace = PlayerPrefs.GetInt ("BuildFirePlace");
		BuildTorchStand = PlayerPrefs.GetInt ("BuildTorchStand");
		BuildCeilingLight = PlayerPrefs.GetInt ("BuildCeilingLight");
		BuildAnimalTrap = PlayerPrefs.GetInt ("BuildAnimalTrap");
		BuildFishTrap = PlayerPrefs.GetInt ("BuildFishTrap");
		KillBear = PlayerPrefs.GetInt ("KillBear");
		KillRabbit = PlayerPrefs.GetInt ("KillRabbit");

	}

	/// <summary>
	/// A stored "isShowAds" value of 1 (the ad removal) suppresses the ad. Any other value,
	/// including a missing key (0), shows it.
	/// </summary>
	public void ShowAdmobAd ()
	{
		NOADS = PlayerPrefs.GetInt ("isShowAds");					
		if (NOADS == 1) {
		} else {
			AppAdvisory.Ads.AdsManager.instance.ShowInterstitial ();			
		}		
	}


	public void ShowChartboostAd ()
	{
		NOADS = PlayerPrefs.GetInt ("isShowAds");					
		if (NOADS == 1) {
		} else {
			Chartboost.showInterstitial (CBLocation.Default);			
		}
	}

	public void ShowApplovinAd ()
	{
		NOADS = PlayerPrefs.GetInt ("isShowAds");					
		if (NOADS == 1) {
		} else {
			AppLovin.ShowInterstitial ();
		}
	}

	/// <summary>
	/// The three ...AdWait coroutines differ only in which Show...Ad method they call, and each
	/// completion method picks one. WaitForSeconds counts scaled time, and the caller has just set
	/// GamePaused. With Time.timeScale at 0, the two seconds only run out after Close unpauses the
	/// game.
	/// </summary>
	IEnumerator AdmobAdWait ()
	{		
		yield return new WaitForSeconds (2);
		ShowAdmobAd ();      
		StopCoroutine (AdmobAdWait ());  
	}


	IEnumerator ChartboostAdWait ()
	{		
		yield return new WaitForSeconds (2);
		ShowChartboostAd ();      
		StopCoroutine (ChartboostAdWait ());  
	}

	IEnumerator ApplovinAdWait ()
	{		
		yield return new WaitForSeconds (2);
		ShowApplovinAd ();      
		StopCoroutine (ApplovinAdWait ());  
	}


	/// <summary>
	/// Applies the pause flag on every frame, so setting GamePaused anywhere takes effect on the
	/// next Update. Any Time.timeScale set directly elsewhere is overwritten here.
	/// </summary>
	void Update ()
	{
		if (GamePaused) {
			Time.timeScale = 0f;
		}			
		if (GamePaused != true) {
			Time.timeScale = 1f;
		}	
	}

	public void openInfo ()
	{
		InfoPanel.SetActive (true);
	}

	public void closeInfo ()
	{
		InfoPanel.SetActive (false);
	}

	public void Close ()
	{

		// Hides every completion popup at once, whichever mission opened the panel.
		foreach (var item in MissionSucces) {
			item.SetActive (false);
		}

		// Clearing the flag lets Update restore a timeScale of 1, which also lets a pending ad
		// coroutine's wait run out.
		GamePaused = false;
		Missions.SetActive (false);

	}

	///////////////////// MISSION SUMMARY ///////////

	public void OpenMissionSummary ()
	{			
		// Opening the summary pauses the game the same way a completion does; Close undoes it.
		GamePaused = true;
		Missions.SetActive (true);

		// Flags are reread from PlayerPrefs, so the ticks reflect every completion saved since
		// Start.
		FindBanditCamp = PlayerPrefs.GetInt ("FindBanditCamp");
		KillStag = PlayerPrefs.GetInt ("KillStag");
		KillWolf = PlayerPrefs.GetInt ("KillWolf");
		KillMonster = PlayerPrefs.GetInt ("KillMonster");
		CatchFish = PlayerPrefs.GetInt ("CatchFish");
		CookFish = PlayerPrefs.GetInt ("CookFish");
		BoilWater = PlayerPrefs.GetInt ("BoilWater");
		ChopTree = PlayerPrefs.GetInt ("ChopTree");
		MineRock = PlayerPrefs.GetInt ("MineRock");
		BuildFoundation = PlayerPrefs.GetInt ("BuildFoundation");
		BuildStorageCrate = PlayerPrefs.GetInt ("BuildStorageCrate");
		BuildFire = PlayerPrefs.GetInt ("BuildFire");
		BuildBed = PlayerPrefs.GetInt ("BuildBed");

		TreasureCratesFound = PlayerPrefs.GetInt ("TreasureCratesFound");

		BuildFurnace = PlayerPrefs.GetInt ("BuildFurnace");
		BuildWorkBench = PlayerPrefs.GetInt ("BuildWorkBench");
		BuildSleepingBag = PlayerPrefs.GetInt ("BuildSleepingBag");
		BuildChair = PlayerPrefs.GetInt ("BuildChair");
		BuildTable = PlayerPrefs.GetInt ("BuildTable");
		BuildFirePlace = PlayerPrefs.GetInt ("BuildFirePlace");
		BuildTorchStand = PlayerPrefs.GetInt ("BuildTorchStand");
		BuildCeilingLight = PlayerPrefs.GetInt ("BuildCeilingLight");
		BuildAnimalTrap = PlayerPrefs.GetInt ("BuildAnimalTrap");
		BuildFishTrap = PlayerPrefs.GetInt ("BuildFishTrap");
		KillBear = PlayerPrefs.GetInt ("KillBear");
		KillRabbit = PlayerPrefs.GetInt ("KillRabbit");
		// The raw count is shown first. The >= 14 check below replaces it with "14/14", so the
		// stored 15 after the reward is never displayed.
		TreasureCratesFoundText.text = TreasureCratesFound + "/14";

		// Each flag equal to 2 turns on the tick with the same index its completion method uses
		// for MissionSucces.
		if (FindBanditCamp == 2) {			
			CompleteTicks [0].SetActive (true);			
		}
		if (KillStag == 2) {						
			CompleteTicks [1].SetActive (true);			
		}
		if (KillWolf == 2) {			
			CompleteTicks [2].SetActive (true);			
		}
		if (KillMonster == 2) {						
			CompleteTicks [3].SetActive (true);			
		}
		if (CatchFish == 2) {						
			CompleteTicks [4].SetActive (true);			
		}
		if (CookFish == 2) {						
			CompleteTicks [5].SetActive (true);			
		}
		if (BoilWater == 2) {						
			CompleteTicks [6].SetActive (true);			
		}
		if (ChopTree == 2) {						
			CompleteTicks [7].SetActive (true);			
		}
		if (MineRock == 2) {						
			CompleteTicks [8].SetActive (true);			
		}
		if (BuildFoundation == 2) {						
			CompleteTicks [9].SetActive (true);			
		}
		if (BuildStorageCrate == 2) {						
			CompleteTicks [10].SetActive (true);			
		}
		if (BuildFire == 2) {						
			CompleteTicks [11].SetActive (true);			
		}
		if (BuildBed == 2) {						
			CompleteTicks [12].SetActive (true);			
		}	

		if (BuildFurnace == 2) {						
			CompleteTicks [13].SetActive (true);			
		}
		if (BuildWorkBench == 2) {						
			CompleteTicks [14].SetActive (true);			
		}
		if (BuildSleepingBag == 2) {						
			CompleteTicks [15].SetActive (true);			
		}
		if (BuildChair == 2) {						
			CompleteTicks [16].SetActive (true);			
		}
		if (BuildTable == 2) {						
			CompleteTicks [17].SetActive (true);			
		}
		if (BuildAnimalTrap == 2) {						
			CompleteTicks [18].SetActive (true);			
		}
		if (BuildFishTrap == 2) {						
			CompleteTicks [19].SetActive (true);			
		}
		if (BuildFirePlace == 2) {						
			CompleteTicks [20].SetActive (true);			
		}
		if (BuildTorchStand == 2) {						
			CompleteTicks [21].SetActive (true);			
		}
		if (BuildCeilingLight == 2) {						
			CompleteTicks [22].SetActive (true);			
		}	
		// Crates use a threshold instead of == 2 because the stored count is 15 or more after
		// completion. The text is capped in the same step.
		if (TreasureCratesFound >= 14) {
			TreasureCratesFoundText.text = "14/14";
			CompleteTicks [23].SetActive (true);			
		}	

		if (KillBear == 2) {						
			CompleteTicks [24].SetActive (true);			
		}
		if (KillRabbit == 2) {						
			CompleteTicks [25].SetActive (true);			
		}
	}		



	///////////////////////////   INTERACTION
	public void BanditCampFound ()
	{
		// Every single-step completion below has this shape. The empty branch makes a repeat call
		// do nothing, so only the first call saves, pays, pauses and queues an ad.
		if (FindBanditCamp == 2) {
		} else {
			// The pause is set before the popup is shown, so the game freezes behind it from the
			// next frame.
			GamePaused = true;
			FindBanditCamp = 2;
			// Saved at once, so the completion survives a restart even if the popup is never
			// closed.
			PlayerPrefs.SetInt ("FindBanditCamp", FindBanditCamp);
			MissionSucces [0].SetActive (true);
			// The current field value is the fallback when the COINS key is missing. For example,
			// with no saved key and Coins at 0, the total becomes 0 + 1000 = 1000 and is saved.
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 1000;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());
		}
	}

	//////////////////////////////
	public void KillAStag ()
	{
		if (KillStag == 2) {
		} else {
			GamePaused = true;
			KillStag = 2;
			PlayerPrefs.SetInt ("KillStag", KillStag);
			MissionSucces [1].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			// Kill missions pay 500, half the bandit camp reward; the gathering and building
			// missions below pay 250.
			Coins = Coins + 500;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();	
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());
		}
	}

	/////////////////////////////////
	public void KillAWolf ()
	{
		if (KillWolf == 2) {
		} else {
			GamePaused = true;
			KillWolf = 2;
			PlayerPrefs.SetInt ("KillWolf", KillWolf);
			MissionSucces [2].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 500;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();				
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());
		}
	}

	/////////////////////////////////
	public void KillAMonster ()
	{
		if (KillMonster == 2) {
		} else {
			GamePaused = true;
			KillMonster = 2;
			PlayerPrefs.SetInt ("KillMonster", KillMonster);
			MissionSucces [3].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 500;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();				
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());
		}
	}

	/////////////////////////////////
	public void CatchaFish ()
	{
		if (CatchFish == 2) {
		} else {
			GamePaused = true;
			CatchFish = 2;
			PlayerPrefs.SetInt ("CatchFish", CatchFish);
			MissionSucces [4].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();				
			CompletedSound.Play ();
			// Each completion picks its ad coroutine on its own. This one uses ApplovinAdWait,
			// while others use ChartboostAdWait or AdmobAdWait, and all of them go through the
			// same isShowAds check.
			StartCoroutine (ApplovinAdWait ());		
		}
	}

	/////////////////////////////////
	public void CookaFish ()
	{
		if (CookFish == 2) {
		} else {
			GamePaused = true;
			CookFish = 2;
			PlayerPrefs.SetInt ("CookFish", CookFish);
			MissionSucces [5].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();		
			CompletedSound.Play ();			
			StartCoroutine (ChartboostAdWait ());			
		}
	}

	/////////////////////////////////
	public void BoilsomeWater ()
	{
		if (BoilWater == 2) {
		} else {
			GamePaused = true;
			BoilWater = 2;
			PlayerPrefs.SetInt ("BoilWater", BoilWater);
			MissionSucces [6].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();		
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());		
		}
	}

	/////////////////////////////////
	public void ChopaTree ()
	{
		if (ChopTree == 2) {
		} else {
			GamePaused = true;
			ChopTree = 2;
			PlayerPrefs.SetInt ("ChopTree", ChopTree);
			MissionSucces [7].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();		
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());		
		}
	}

	/////////////////////////////////
	public void BreakaRock ()
	{
		if (MineRock == 2) {
		} else {
			GamePaused = true;
			MineRock = 2;
			PlayerPrefs.SetInt ("MineRock", MineRock);
			MissionSucces [8].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceFoundation ()
	{
		if (BuildFoundation == 2) {
		} else {
			GamePaused = true;
			BuildFoundation = 2;
			PlayerPrefs.SetInt ("BuildFoundation", BuildFoundation);
			MissionSucces [9].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceStorageCrate ()
	{
		if (BuildStorageCrate == 2) {
		} else {
			GamePaused = true;
			BuildStorageCrate = 2;
			PlayerPrefs.SetInt ("BuildStorageCrate", BuildStorageCrate);
			MissionSucces [10].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();				
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceFire ()
	{
		if (BuildFire == 2) {
		} else {
			GamePaused = true;
			BuildFire = 2;
			PlayerPrefs.SetInt ("BuildFire", BuildFire);
			MissionSucces [11].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();		
			CompletedSound.Play ();
			StartCoroutine (AdmobAdWait ());		
		}
	}

	/////////////////////////////////
	public void PlaceBed ()
	{
		if (BuildBed == 2) {
		} else {
			GamePaused = true;
			BuildBed = 2;
			PlayerPrefs.SetInt ("BuildBed", BuildBed);
			MissionSucces [12].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (AdmobAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceFurnace ()
	{
		if (BuildFurnace == 2) {
		} else {
			GamePaused = true;
			BuildFurnace = 2;
			PlayerPrefs.SetInt ("BuildFurnace", BuildFurnace);
			MissionSucces [13].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();		
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceWorkBench ()
	{
		if (BuildWorkBench == 2) {
		} else {
			GamePaused = true;
			BuildWorkBench = 2;
			PlayerPrefs.SetInt ("BuildWorkBench", BuildWorkBench);
			MissionSucces [14].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceSleepingBag ()
	{
		if (BuildSleepingBag == 2) {
		} else {
			GamePaused = true;
			BuildSleepingBag = 2;
			PlayerPrefs.SetInt ("BuildSleepingBag", BuildSleepingBag);
			MissionSucces [15].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();				
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceChair ()
	{
		if (BuildChair == 2) {
		} else {
			GamePaused = true;
			BuildChair = 2;
			PlayerPrefs.SetInt ("BuildChair", BuildChair);
			MissionSucces [16].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();		
			CompletedSound.Play ();
			StartCoroutine (AdmobAdWait ());		
		}
	}

	/////////////////////////////////
	public void PlaceTable ()
	{
		if (BuildTable == 2) {
		} else {
			GamePaused = true;
			BuildTable = 2;
			PlayerPrefs.SetInt ("BuildTable", BuildTable);
			MissionSucces [17].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());
		}
	}

	/////////////////////////////////
	public void PlaceAnimalTrap ()
	{
		if (BuildAnimalTrap == 2) {
		} else {
			GamePaused = true;
			BuildAnimalTrap = 2;
			PlayerPrefs.SetInt ("BuildAnimalTrap", BuildAnimalTrap);
			// From here the index stops following the field order: 18 is the animal trap, 19 the
			// fish trap and 20 the fireplace, matching CompleteTicks in OpenMissionSummary.
			MissionSucces [18].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());				
		}
	}

	/////////////////////////////////
	public void PlaceFishTrap ()
	{
		if (BuildFishTrap == 2) {
		} else {
			GamePaused = true;
			BuildFishTrap = 2;
			PlayerPrefs.SetInt ("BuildFishTrap", BuildFishTrap);
			MissionSucces [19].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();	
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());		
		}
	}

	/////////////////////////////////
	public void PlaceFirePlace ()
	{
		if (BuildFirePlace == 2) {
		} else {
			GamePaused = true;
			BuildFirePlace = 2;
			PlayerPrefs.SetInt ("BuildFirePlace", BuildFirePlace);
			MissionSucces [20].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();		
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());		
		}
	}

	/////////////////////////////////
	public void PlaceTorchStand ()
	{
		if (BuildTorchStand == 2) {
		} else {
			GamePaused = true;
			BuildTorchStand = 2;
			PlayerPrefs.SetInt ("BuildTorchStand", BuildTorchStand);
			MissionSucces [21].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());			
		}
	}

	/////////////////////////////////
	public void PlaceCeilingLight ()
	{
		if (BuildCeilingLight == 2) {
		} else {
			GamePaused = true;
			BuildCeilingLight = 2;
			PlayerPrefs.SetInt ("BuildCeilingLight", BuildCeilingLight);
			MissionSucces [22].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 250;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();			
			CompletedSound.Play ();
			StartCoroutine (ApplovinAdWait ());			
		}
	}

	/////////////////////////////////
	public void AddCrate (int cratetoadd)
	{
		// Reads the saved count rather than the field, then saves the sum before checking the
		// goal. cratetoadd is added as given, so 0 leaves the count unchanged.
		TreasureCratesFound = PlayerPrefs.GetInt ("TreasureCratesFound");
		TreasureCratesFound = TreasureCratesFound + cratetoadd;
		PlayerPrefs.SetInt ("TreasureCratesFound", TreasureCratesFound);
		TreasureCratesFoundText.text = TreasureCratesFound + "/14";

		// Exact equality triggers the reward once. 13 + 1 = 14 pays 1000 coins and stores 15, so a
		// later 15 + 1 = 16 goes to the else branch. A single call that jumps past 14, such as 12
		// + 3 = 15, also goes there and pays nothing.
		if (TreasureCratesFound == 14) {
			GamePaused = true;
			TreasureCratesFound = 15;
			TreasureCratesFoundText.text = "14/14";
			PlayerPrefs.SetInt ("TreasureCratesFound", TreasureCratesFound);
			MissionSucces [23].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 1000;
			PlayerPrefs.SetInt (COINS, Coins);	
			CashSound.Play ();					
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());		
		} else if (TreasureCratesFound >= 14) {
			TreasureCratesFoundText.text = "14/14";
		}
	}

	public void KillABear ()
	{
		// Bear and rabbit kills use popup and tick indices 24 and 25, after the crate goal at 23.
		if (KillBear == 2) {
		} else {
			GamePaused = true;
			KillBear = 2;
			PlayerPrefs.SetInt ("KillBear", KillBear);
			MissionSucces [24].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 500;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();					
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());
		}
	}

	public void KillARabbit ()
	{
		// Pays 500 like the other kill missions and queues a Chartboost ad.
		if (KillRabbit == 2) {
		} else {
			GamePaused = true;
			KillRabbit = 2;
			PlayerPrefs.SetInt ("KillRabbit", KillRabbit);
			MissionSucces [25].SetActive (true);
			Coins = PlayerPrefs.GetInt (COINS, Coins);
			Coins = Coins + 500;
			PlayerPrefs.SetInt (COINS, Coins);
			CashSound.Play ();				
			CompletedSound.Play ();
			StartCoroutine (ChartboostAdWait ());			
		}
	}


}
