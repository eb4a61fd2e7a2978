/*
 * Runs a one-time loot pickup whose kind is picked by its is-flags. Start hides item when
 * PlayerPrefs already marks that kind as found. OpenCrate records the find, reports it to the
 * mission canvas, gives coins or inventory items, plays sounds, shows a message and arms a short
 * countdown that Update uses to destroy this object.
 */
using UnityEngine;
using UnityEngine.UI;

//attach to treasure chst
public class TreasureItem : MonoBehaviour {
	/// <summary>
	/// Reads every found key, each 0 when not yet stored, then hides item for any key at 1 whose
	/// matching is-flag is set.
	/// </summary>
	void Start()//loads start values
	{
		//text box msgs:
		msgTextInteract = GameObject.Find ("MsgTextInteract").GetComponent<Text> ();

		// Found by tag once here; OpenCrate uses it to show each pickup message.
		HookPickupsMsgs = GameObject.FindWithTag ("HookPickups");

		// The keys are shared by all instances, so two objects set to the same kind share one
		// found state.
		foundtreasurechest = PlayerPrefs.GetInt ("foundtreasurechest");
		foundcoinpot1 = PlayerPrefs.GetInt ("foundcoinpot1");
		foundcoinpot2 = PlayerPrefs.GetInt ("foundcoinpot2");
		foundcoinpot3 = PlayerPrefs.GetInt ("foundcoinpot3");
		foundcoinpot4 = PlayerPrefs.GetInt ("foundcoinpot4");
		foundcoinpot5 = PlayerPrefs.GetInt ("foundcoinpot5");

		foundshotgun = PlayerPrefs.GetInt ("foundshotgun");
		foundcrossbow = PlayerPrefs.GetInt ("foundcrossbow");
		foundsmg = PlayerPrefs.GetInt ("foundsmg");
		foundc4 = PlayerPrefs.GetInt ("foundc4");
		foundgrenade = PlayerPrefs.GetInt ("foundgrenade");
		foundbottlebomb = PlayerPrefs.GetInt ("foundbottlebomb");
		foundmedpack = PlayerPrefs.GetInt ("foundmedpack");
		foundammopack = PlayerPrefs.GetInt ("foundammopack");

		// Only the value 1 counts as found, and the checks don't exclude each other, so an object
		// with several is-flags is hidden if any one of them was found.
		if (foundtreasurechest == 1 && istreasurechest) {
			item.SetActive (false);
		}
		if (foundcoinpot1 == 1 && iscoinpot1) {
			item.SetActive (false);
		}
		if (foundcoinpot2 == 1 && iscoinpot2) {
			item.SetActive (false);
		}
		if (foundcoinpot3 == 1 && iscoinpot3) {
			item.SetActive (false);
		}
		if (foundcoinpot4 == 1 && iscoinpot4) {
			item.SetActive (false);
		}
		if (foundcoinpot5 == 1 && iscoinpot5) {
			item.SetActive (false);
		}

		if (foundshotgun == 1 && isshotgun) {
			item.SetActive (false);
		}
		if (foundcrossbow == 1 && iscrossbow) {
			item.SetActive (false);
		}
		if (foundsmg == 1 && issmg) {
			item.SetActive (false);
		}
		if (foundc4 == 1 && isc4) {
			item.SetActive (false);
		}
		if (foundgrenade == 1 && isgrenade) {
			item.SetActive (false);
		}
		if (foundbottlebomb == 1 && isbottlebomb) {
			item.SetActive (false);
		}
		if (foundmedpack == 1 && ismedpack) {
			item.SetActive (false);
		}
		if (foundammopack == 1 && isammopack) {
			item.SetActive (false);
		}
	}

	void Update()//calls item update
	{
		// Set by OpenCrate; from then destroyTime drops by frame time, e.g. the default 0.2
		// seconds at 60 frames per second lasts about 12 frames.
		if (letsdestroy) 
		{
			destroyTime -= Time.deltaTime;
			
			if (destroyTime <= 0)
			{	
				// Destroys the object this script is on; item is only touched in Start.
				Destroy(gameObject);
			}
		}
	}
		
	//used to open treasure boxes
	public void OpenCrate() {

		//add treasure chest to mission
		if (istreasurechest) {
			// Branches are tried in declaration order and only the first set is-flag runs, so the
			// chest wins over coin pots and coin pots over the weapon and supply crates.
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundtreasurechest = 1;
			// This stored 1 is what makes Start hide the chest on later loads.
			PlayerPrefs.SetInt ("foundtreasurechest", foundtreasurechest);
		  //reward player with coins
		  Coins = PlayerPrefs.GetInt(COINS,Coins);
		  // Coins was just read from PlayerPrefs, with the field's own value as the fallback when
		  // unset, so the total carries over: e.g. 1200 stored becomes 6200.
		  Coins+=5000;
		  PlayerPrefs.SetInt(COINS,Coins);
		  // Reading back keeps the field equal to what was just stored.
		  Coins = PlayerPrefs.GetInt(COINS,Coins);


			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showtreasurechestmsg();
			Pickupsound.Play ();
			CashSound.Play ();
			// Arms the countdown in Update that destroys this object after destroyTime seconds.
			letsdestroy = true;

		} else if (iscoinpot1) {
			// Each coin pot pays 1000 instead of 5000 and has its own found key, so the five pots
			// are tracked apart.
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundcoinpot1 = 1;

			PlayerPrefs.SetInt ("foundcoinpot1", foundcoinpot1);

			Coins = PlayerPrefs.GetInt(COINS,Coins);
			Coins+=1000;
			PlayerPrefs.SetInt(COINS,Coins);
			Coins = PlayerPrefs.GetInt(COINS,Coins);


			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
			Pickupsound.Play ();
			CashSound.Play ();
			letsdestroy = true;
		}else if (iscoinpot2) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundcoinpot2 = 1;

			PlayerPrefs.SetInt ("foundcoinpot2", foundcoinpot2);

			Coins = PlayerPrefs.GetInt(COINS,Coins);
			Coins+=1000;
			PlayerPrefs.SetInt(COINS,Coins);
			Coins = PlayerPrefs.GetInt(COINS,Coins);

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
			Pickupsound.Play ();
			CashSound.Play ();
			letsdestroy = true;
		}else if (iscoinpot3) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundcoinpot3 = 1;

			PlayerPrefs.SetInt ("foundcoinpot3", foundcoinpot3);

			Coins = PlayerPrefs.GetInt(COINS,Coins);
			Coins+=1000;
			PlayerPrefs.SetInt(COINS,Coins);
			Coins = PlayerPrefs.GetInt(COINS,Coins);

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
			Pickupsound.Play ();
			CashSound.Play ();
			letsdestroy = true;
		}else if (iscoinpot4) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundcoinpot4 = 1;

			PlayerPrefs.SetInt ("foundcoinpot4", foundcoinpot4);

			Coins = PlayerPrefs.GetInt(COINS,Coins);
			Coins+=1000;
			PlayerPrefs.SetInt(COINS,Coins);
			Coins = PlayerPrefs.GetInt(COINS,Coins);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
			Pickupsound.Play ();
			CashSound.Play ();
			letsdestroy = true;
		}else if (iscoinpot5) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundcoinpot5 = 1;
			PlayerPrefs.SetInt ("foundcoinpot5", foundcoinpot5);

			Coins = PlayerPrefs.GetInt(COINS,Coins);
			Coins+=1000;
			PlayerPrefs.SetInt(COINS,Coins);
			Coins = PlayerPrefs.GetInt(COINS,Coins);

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
			Pickupsound.Play ();
			CashSound.Play ();
			letsdestroy = true;
		}
		//guns and ammo
		else if (isshotgun) {
			// Weapon crates give no coins; they add the weapon and two of its ammo through the
			// inventory instead.
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundshotgun = 1;

			PlayerPrefs.SetInt ("foundshotgun", foundshotgun);

			// Each PickupItem gets a fresh Instantiate clone of the prefab, so the shotgun and two
			// ammo become three separate objects.
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgun));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgunammo));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgunammo));

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showshotgunmsg();
			// Only the pickup sound plays here; CashSound is played by the coin branches alone.
			Pickupsound.Play ();

			letsdestroy = true;
		}else if (iscrossbow) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundcrossbow = 1;

			PlayerPrefs.SetInt ("foundcrossbow", foundcrossbow);

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (crossbow));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (crossbowammo));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (crossbowammo));

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcrossbowmsg();
			Pickupsound.Play ();

			letsdestroy = true;
		}else if (issmg) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundsmg = 1;

			PlayerPrefs.SetInt ("foundsmg", foundsmg);

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smg));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smgammo));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smgammo));

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showsmgmsg();
			Pickupsound.Play ();

			letsdestroy = true;
		}
		else if (isc4) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundc4 = 1;

			PlayerPrefs.SetInt ("foundc4", foundc4);

			// Five separate C4 clones are added, one PickupItem call each; the grenade, bottle
			// bomb and medpack crates follow the same pattern.
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (c4));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (c4));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (c4));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (c4));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (c4));

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showc4cratemsg();
			Pickupsound.Play ();

			letsdestroy = true;
		}
		else if (isgrenade) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundgrenade = 1;

			PlayerPrefs.SetInt ("foundgrenade", foundgrenade);

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (grenade));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (grenade));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (grenade));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (grenade));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (grenade));

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showgrenadecratemsg();
			Pickupsound.Play ();

			letsdestroy = true;
		}
		else if (isbottlebomb) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundbottlebomb = 1;

			PlayerPrefs.SetInt ("foundbottlebomb", foundbottlebomb);

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (bottlebomb));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (bottlebomb));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (bottlebomb));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (bottlebomb));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (bottlebomb));

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbottlebombcratemsg();
			Pickupsound.Play ();

			letsdestroy = true;
		}
		else if (ismedpack) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundmedpack = 1;

			PlayerPrefs.SetInt ("foundmedpack", foundmedpack);

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (medpack));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (medpack));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (medpack));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (medpack));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (medpack));

			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showmedicalcratemsg();
			Pickupsound.Play ();

			letsdestroy = true;
		}
		else if (isammopack) {
			MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
			foundammopack = 1;

			PlayerPrefs.SetInt ("foundammopack", foundammopack);

			// The ammo crate has no prefab of its own and reuses shotgunammo and smgammo, five
			// clones of each.
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgunammo));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgunammo));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgunammo));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgunammo));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (shotgunammo));



			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smgammo));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smgammo));
			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smgammo));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smgammo));

			inventory.GetComponent<UI_Inventory>().PickupItem(Instantiate (smgammo));



			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showammocratemsg();
			Pickupsound.Play ();

			letsdestroy = true;
		}
	}

	/// <summary>
	/// The object Start hides when its kind is already found; it may differ from the object this
	/// script is on.
	/// </summary>
	public GameObject item;
	GameObject Hook;

	public bool letsdestroy;

	Text msgTextInteract;
	GameObject HookPickupsMsgs;
	public GameObject inventory;

	public AudioSource Pickupsound;
	public AudioSource CashSound;

	/// <summary>
	/// Seconds between OpenCrate and destruction; a value at or below 0 destroys the object on the
	/// first Update after opening.
	/// </summary>
	public float destroyTime = 0.2f;

	//used for coins
	public int Coins;
	/// <summary>
	/// The same PlayerPrefs key the rewarded-video scripts add 500 to, so every coin source adds to
	/// one total.
	/// </summary>
	public const string COINS = "PLAYER_COINS";

	/// <summary>
	/// Copies of the PlayerPrefs found keys, 1 meaning found; loaded in Start and set to 1 when the
	/// matching crate opens.
	/// </summary>
	public int foundtreasurechest;
	public int foundcoinpot1;
	public int foundcoinpot2;
	public int foundcoinpot3;
	public int foundcoinpot4;
	public int foundcoinpot5;
	public int foundshotgun;
	public int foundcrossbow;
	public int foundsmg;
	public int foundc4;
	public int foundgrenade;
	public int foundbottlebomb;
	public int foundmedpack;
	public int foundammopack;

	/// <summary>
	/// Selects this instance's kind; if more than one is set, OpenCrate acts only on the first in
	/// this order.
	/// </summary>
	public bool istreasurechest;
	public bool iscoinpot1;
	public bool iscoinpot2;
	public bool iscoinpot3;
	public bool iscoinpot4;
	public bool iscoinpot5;
	public bool isshotgun;
	public bool iscrossbow;
	public bool issmg;
	public bool isc4;
	public bool isgrenade;
	public bool isbottlebomb;
	public bool ismedpack;
	public bool isammopack;

	/// <summary>
	/// Prefabs cloned into the inventory; shotgunammo and smgammo also stock the ammo crate.
	/// </summary>
	public GameObject shotgun;
	public GameObject shotgunammo;
	public GameObject crossbow;
	public GameObject crossbowammo;
	public GameObject smg;
	public GameObject smgammo;
	public GameObject c4;
	public GameObject grenade;
	public GameObject bottlebomb;
	public GameObject medpack;

	/// <summary>
	/// Receives AddCrate(1) for every crate opened, whatever its kind.
	/// </summary>
	public GameObject MissionCanvas;
}
