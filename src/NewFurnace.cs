/*
 * Runs a wood-fired furnace that smelts metal ore and sulfur ore in six slots each. Items come
 * from and go back to the player's UI_Inventory, and the state shows on panel buttons. Ore arrives
 * through OnTriggerEnter or LetsCookMetal and LetsCookSulfur, which fill the lowest free slot;
 * while lit, a per-slot coroutine counts 20 down to 0 once a second, then swaps that slot's ore
 * button for its finished-item button. IgniteFire needs FurnaceHasWood and starts BurnWoodTimer,
 * which reveals one charcoal button every 50 seconds and puts the fire out after the eighth.
 * Furnacelit is the shared flag every countdown and the burn timer read after each wait, and Give
 * and Take methods clear a slot's flag as they hand a fresh prefab instance to the inventory.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewFurnace : MonoBehaviour
{
    //Random Unity References to UI fields
    public GameObject FurnaceIvnentoryPanel; //the main panel for showing slots that holds cookables and fuel
    /// <summary>
    /// Becomes active when a Player-tagged collider enters the trigger and inactive on exit or
    /// while the panel is open; CloseFireInv turns it back on without checking whether the player
    /// is still in range.
    /// </summary>
    public GameObject openbtn; //button for opening panel if player is near furnace
    /// <summary>
    /// Found by the UltimateInv tag in Start. The Give and Take slot methods look it up again
    /// before use, while MetalFull, SulfurFull, AddFireWood and the TakeCharCoal methods rely on
    /// this cached value, so a null here makes those calls throw NullReferenceException.
    /// </summary>
    GameObject UltimateInventoryPro; //link to UI_Inventory script for player inventory
    /// <summary>
    /// Found by the Player tag in Start; IgniteFire and ExtinguishFire call AtFire and NotAtFire on
    /// its PlayerVitalsExample component, so that component must be on the tagged object.
    /// </summary>
    GameObject player; //campfire button button fire go out if player is too far from fire;
    /// <summary>
    /// Index N shows raw ore in metal slot N: activated on deposit, its Button component disabled
    /// while a countdown runs, and deactivated when the ore is given back or finishes smelting.
    /// Code here indexes 0 to 5, so it needs at least six entries.
    /// </summary>
    public GameObject[] MetalOreButtons; //the slot buttons in panel for depositing ore. Slot 0 goes into Slot 1......
    /// <summary>
    /// Index N becomes active when slot N's countdown completes with the furnace still lit.
    /// FoodOnFireCheck skips any slot whose entry here is active, so finished metal is never put
    /// through a second countdown.
    /// </summary>
    public GameObject[] MetalButtons; //from ore buttons cook times become metal bars
    /// <summary>
    /// Sulfur counterpart of MetalOreButtons for slots 0 to 5: shown on deposit, its Button
    /// disabled while cooking, hidden when returned raw or when smelting finishes.
    /// </summary>
    public GameObject[] SulfurOreButtons; //holds cookings that show on buttons for player to take out completed foods
    /// <summary>
    /// An active entry marks sulfur slot N as finished; FoodOnFireCheck reads it to skip that slot
    /// and TakeSulfur hides it when the player collects.
    /// </summary>
    public GameObject[] SulfurButtons;
    /// <summary>
    /// Occupancy flag for metal slot 0, set only by LetsCookMetal and cleared only by GiveRawMetal0
    /// or TakeMetal0. It stays true while finished metal waits, so a done but uncollected slot
    /// still counts as full for the next deposit.
    /// </summary>
    private bool MetalSlot0; //if this slot is full add more or start cooking
    /// <summary>
    /// Same rule as MetalSlot0 for slot 1; because LetsCookMetal tests the flags in order 0 to 5,
    /// this slot receives ore only while slot 0 is occupied.
    /// </summary>
    private bool MetalSlot1;
    private bool MetalSlot2;
    private bool MetalSlot3;
    private bool MetalSlot4;
    private bool MetalSlot5;
    /// <summary>
    /// Sulfur counterpart of MetalSlot0: set by LetsCookSulfur, cleared by GiveSulfur0 or
    /// TakeSulfur0, and still true while finished sulfur waits to be taken.
    /// </summary>
    private bool SulfurSlot0; //if this slot is full add more or start cooking
    private bool SulfurSlot1; //same
    private bool SulfurSlot2; //same
    private bool SulfurSlot3; //same
    private bool SulfurSlot4; //same
    private bool SulfurSlot5; //same
    /// <summary>
    /// Countdown label for metal slot 0; WaitMetalSlot0 writes 20 down to 0 into it and empties it
    /// when the countdown completes or finds the furnace out.
    /// </summary>
    public Text MetalSlot0txt; //cook times are on button in text form
    public Text MetalSlot1txt;
    public Text MetalSlot2txt;
    public Text MetalSlot3txt;
    public Text MetalSlot4txt;
    public Text MetalSlot5txt;
    /// <summary>
    /// Labels for sulfur slots 0 to 5, written and emptied by WaitSulfurSlot0 to WaitSulfurSlot5 in
    /// the same way as the metal labels.
    /// </summary>
    public Text SulfurSlot0txt;
    public Text SulfurSlot1txt;
    public Text SulfurSlot2txt;
    public Text SulfurSlot3txt;
    public Text SulfurSlot4txt;
    public Text SulfurSlot5txt;
    /// <summary>
    /// Prefab instantiated whenever raw metal ore goes back to the inventory: when every slot is
    /// full (MetalFull) and when a slot's ore is removed (GiveRawMetal0 to GiveRawMetal5).
    /// </summary>
    public GameObject Metalore; //copy of each raw food for using in add or remove from furnace panel
    /// <summary>
    /// Prefab instantiated by TakeMetal0 to TakeMetal5 as the finished item handed to the
    /// inventory.
    /// </summary>
    public GameObject Metal;    //Hides Behind text in code on panel if empty slot - just for clean appearance
    /// <summary>
    /// Prefab for raw sulfur ore, instantiated by SulfurFull and by GiveSulfur0 to GiveSulfur5 when
    /// ore is returned.
    /// </summary>
    public GameObject SulfurOre;  //otherwise shows last item question mark slot left in cooking slot
    /// <summary>
    /// Prefab for finished sulfur, instantiated by TakeSulfur0 to TakeSulfur5.
    /// </summary>
    public GameObject Sulfur;  //otherwise shows last item
    /// <summary>
    /// Only index 0 is used in this class: AddFireWood shows it when a log loads an empty furnace
    /// and BurnWoodTimer hides it once the load is spent.
    /// </summary>
    public GameObject[] LogsButtons; //logs if slot not empty buttons for showing all logs can be pulled
    /// <summary>
    /// BurnWoodTimer reveals indexes 0 to 7, one per 50 seconds lit, and TakeCharCoal0 to
    /// TakeCharCoal8 hide them; TakeCharCoal8 reaches index 8, so that handler needs a ninth entry.
    /// </summary>
    public GameObject[] CharcoalButtons; //charcoal buttons 
    /// <summary>
    /// Instantiated by AddFireWood to hand a log back when the furnace already holds wood.
    /// </summary>
    public GameObject Log; //save prefabs for ui panel
    /// <summary>
    /// Instantiated five times in each TakeCharCoal call, once per unit handed to the inventory.
    /// </summary>
    public GameObject Charcoal; //save prefabs for ui panel
    /// <summary>
    /// Its BoxCollider and PlayerVitalsFire component are switched on by IgniteFire and off by
    /// ExtinguishFire, so in this class they follow Furnacelit.
    /// </summary>
    public GameObject DynamicCampFire; //Dynamic campfire game object with campfire script
    /// <summary>
    /// IgniteFire shows it and ExtinguishFire hides it, in the same calls that set Furnacelit.
    /// </summary>
    public GameObject FireEffects; //fire effects for stone furnace
    /// <summary>
    /// The flag every slot countdown and BurnWoodTimer read after each wait; turning it false is
    /// how ExtinguishFire halts both smelting and burning. It is public, so other code can change
    /// it, but within this class only IgniteFire and ExtinguishFire write it.
    /// </summary>
    public bool Furnacelit; //if lit player cannot open ui panel, 
    /// <summary>
    /// Gates IgniteFire and picks AddFireWood's branch. BurnWoodTimer clears it after the eighth
    /// charcoal stage and AddFireWood sets it again; the serialized Inspector value decides what it
    /// holds at scene start.
    /// </summary>
    public bool FurnaceHasWood = true; //check for adding wood
    /// <summary>
    /// Parent for ore and log objects caught by OnTriggerEnter; they stay under it until
    /// CloseFireInv destroys every child.
    /// </summary>
    public GameObject bin; //for deleting trigger items
    public GameObject IgniteBtn;  //turning the furnace on and off depends on scripting and fuel
    public GameObject ExtinguishBtn; //these buttons only make the player button appear off or on
    /// <summary>
    /// Shown by BurnWoodTimer when the load is spent and hidden by AddFireWood when a log reloads
    /// the furnace.
    /// </summary>
    public GameObject NoWoodTXT;  //shows when Furnace is out of wood
    /// <summary>
    /// Its AudioSource plays on every ore entry into the trigger, including ore that is handed back
    /// because the slots are full.
    /// </summary>
    public GameObject Rocksound; //sfx for furnace pick up slot item 

    // Start is called before the first frame update
    void Start()
    {
        //find inv on start
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv"); //be sure to tag your ui_inventory parent object as UltimateInv to find on start

        //finds the player for checking when too far from fire
        player = GameObject.FindWithTag("Player"); //be sure to tag your character with player

    }

    //get campfire lit
    public void IgniteFire()
    {
        // Both conditions matter: without the Furnacelit test a second call would start another
        // BurnWoodTimer beside the first, and without FurnaceHasWood a furnace whose load
        // BurnWoodTimer has marked spent could be lit again.
        if (Furnacelit == false && FurnaceHasWood == true)  // makes sure its hasnt been done already and if there is fuel in furnace then it can be lit
        {
            // BurnWoodTimer and the slot countdowns started below read this flag after their first
            // wait, so it must already be true by the time those waits end.
            Furnacelit = true; //turn that sucker on
            // Started by name on purpose: Unity's StopCoroutine(string) only stops runs that were
            // started with the string overload. The StopCoroutine("BurnWoodTimer") calls inside
            // the timer and in ExtinguishFire rely on that.
            StartCoroutine("BurnWoodTimer"); //makes logs burn in this smelter set time
            FireEffects.SetActive(true); //fire appears in furnace window
            // Restarts every slot still holding ore from 20. An interrupted countdown does not
            // remember where it stopped, so progress from an earlier burn is never carried over.
            FoodOnFireCheck(); //wont start to smelt unless the furnance is lit so this checks and starts it
            // Within this class the collider and PlayerVitalsFire are enabled only here and
            // disabled only in ExtinguishFire, so warmth is given exactly while this method's
            // effects are in force.
            DynamicCampFire.GetComponent<BoxCollider>().enabled = true; //turning these on is for giving warmth and closing panel if player is too far away
            DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = true;
            // Paired with NotAtFire in ExtinguishFire, which also runs when BurnWoodTimer puts the
            // fire out after its last stage, so the player is told in both cases.
            player.GetComponent<PlayerVitalsExample>().AtFire(); //this is used for player ui screen and informs player that furncace is lit
        }
    }

    //kill campfire
    public void ExtinguishFire() //turn it off and open panel is no longer available
    {
        // This flips state, effects and the warmth components and stops BurnWoodTimer, so a
        // relit furnace runs only its own timer. The slot countdowns are not stopped: each one
        // notices within one second and hands its ore button back.
        if (Furnacelit == true)
        {
            // The guard above makes a call on an unlit furnace do nothing at all, so NotAtFire
            // reaches the player once per lighting however many times this is called.
            Furnacelit = false;
            StopCoroutine("BurnWoodTimer");
            FireEffects.SetActive(false);
            DynamicCampFire.GetComponent<BoxCollider>().enabled = false;
            DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = false; //stops player from being damaged
            player.GetComponent<PlayerVitalsExample>().NotAtFire(); //this is used for player ui screen and informs player that furncace is out
        }
    }

    /// <summary>
    /// Called by OnTriggerEnter for a logs-tagged collider. The furnace holds one load: if it
    /// already has wood, a fresh log goes back to the inventory; otherwise the load is marked
    /// present and its button revealed.
    /// </summary>
    public void AddFireWood()
    {
        // Only a false FurnaceHasWood lets a log become fuel, and BurnWoodTimer is the method in
        // this class that sets it false, after the eighth stage of a burn.
        if (FurnaceHasWood == true) //same as below with more wood added maybe higher fail rate for pulling out 
        {
            // The handed-back log is a new instance from the Log prefab; the object that touched
            // the trigger was moved under bin and stays there until CloseFireInv destroys it.
            GameObject newlog = Instantiate(Log); //for some reason it doesnt work and only each other time when using the direct method from campfire
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newlog);
            // Refreshes after PickupItem so the returned log shows in the inventory panel.
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI(); //this took me forever but you have to update inventory ui on all scripts that take or retrieve raw material from inventory panel
        }
        else //player first time adding fuel
        {
            // Needs an AudioSource on this same GameObject; without one this call throws and the
            // loading steps below do not run.
            GetComponent<AudioSource>().Play();  //used for sound effect with furnance pickup - could be used for adding logs too  GOOD
            NoWoodTXT.SetActive(false); //hide text is furnace has wood
            // Set here so IgniteFire can light again and so the next log entering the trigger is
            // handed back instead of stacking a second load.
            FurnaceHasWood = true;
            // Marks the loaded wood in the panel; BurnWoodTimer hides it again when the load is
            // spent.
            LogsButtons[0].SetActive(true); //display 1st piece of wood to take out 

        }

    }

    //Burning wood from furnace timer burns 1 piece ev 50sec
    IEnumerator BurnWoodTimer()
    {

        // Each of the eight stages waits 50 seconds of scaled game time, so a full load burns 8 ×
        // 50 = 400 seconds before the furnace goes out by itself.
        yield return new WaitForSeconds(50);
        // ExtinguishFire stops the timer in its wait, so it does not outlive an extinguish. Put
        // out, the furnace keeps FurnaceHasWood true and the already revealed charcoal buttons
        // showing. The next IgniteFire starts a new timer back at CharcoalButtons[0].
        if (Furnacelit == false) //is furnace still on
        {
            // Stops the named run IgniteFire started, which is this coroutine; the yield break
            // right after is what ends the method at this point.
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 1 of 8, 50 seconds after lighting: the first charcoal button appears, worth five
        // Charcoal items through TakeCharCoal0.
        CharcoalButtons[0].SetActive(true); //this is just feedback that one log is done
        yield return new WaitForSeconds(50);
        if (Furnacelit == false) //is furnace still on
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 2 at 100 seconds; buttons appear in index order, so index N shows after (N + 1) ×
        // 50 seconds of unbroken burning.
        CharcoalButtons[1].SetActive(true);
        yield return new WaitForSeconds(50);
        if (Furnacelit == false) //is furnace still on
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 3 at 150 seconds lit.
        CharcoalButtons[2].SetActive(true);
        yield return new WaitForSeconds(50);
        if (Furnacelit == false) //is furnace still on
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 4 at 200 seconds; taking every button so far gives 4 × 5 = 20 Charcoal items.
        CharcoalButtons[3].SetActive(true);
        yield return new WaitForSeconds(50);
        if (Furnacelit == false) //is furnace still on
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 5 at 250 seconds lit.
        CharcoalButtons[4].SetActive(true);
        yield return new WaitForSeconds(50);
        if (Furnacelit == false) //is furnace still on
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 6 at 300 seconds lit.
        CharcoalButtons[5].SetActive(true);
        yield return new WaitForSeconds(50);
        if (Furnacelit == false) //is furnace still on
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 7 at 350 seconds lit.
        CharcoalButtons[6].SetActive(true);
        yield return new WaitForSeconds(50);
        if (Furnacelit == false) //is furnace still on
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Stage 8 at 400 seconds, the last one; a full load collected completely yields 8 × 5 = 40
        // Charcoal items.
        CharcoalButtons[7].SetActive(true);
        // The load is spent: the log marker is hidden and FurnaceHasWood cleared before the fire
        // goes out, so IgniteFire refuses to relight and AddFireWood treats the next log as fuel.
        LogsButtons[0].SetActive(false); //furnace is out of fuel - add wood screen also appears again
        FurnaceHasWood = false;
        NoWoodTXT.SetActive(true); //text appears informing no wood in furnace
        // Furnacelit is still true here, so ExtinguishFire passes its guard and runs the whole
        // shutdown, including NotAtFire on the player.
        ExtinguishFire();
        // ExtinguishFire has already issued the same stop for this run; the method ends at this
        // line either way.
        StopCoroutine("BurnWoodTimer");
    }

    //cooklogic food 1

    //at 0 add food to burn
    IEnumerator WaitMetalSlot0()
    {
        // Started by FoodOnFireCheck when the furnace is lit with ore already in slot 0, or by
        // LetsCookMetal when ore arrives while lit. The label shows 20, then one value per second
        // down to 0, and a final second follows, so the ore needs 21 seconds of unbroken burning
        // to become metal.
        MetalSlot0txt.text = "20";
        yield return new WaitForSeconds(1); //this would display in the panel button for cook time for each item
        // If the fire went out during the wait, slot 0 goes back to idle: label blanked and the
        // ore button clickable again so GiveRawMetal0 can return the ore. MetalSlot0 stays true
        // and the ore stays visible, so the slot is still occupied.
        if (Furnacelit == false)
        {
            // The run may have been started by name or by IEnumerator; the yield break two lines
            // down ends it either way.
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            // Undoes the disable that FoodOnFireCheck or LetsCookMetal applied when the countdown
            // began.
            MetalOreButtons[0].GetComponent<Button>().enabled = true; //button is disabled when trying to cook and player uses button to cancel
            yield break;
        }
        // One second has passed; every step below repeats write, wait, check with the value one
        // lower.
        MetalSlot0txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Showing 15 means 5 seconds have elapsed since the run began.
        MetalSlot0txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Halfway: 10 seconds elapsed, with eleven one-second waits still ahead, counting the one
        // after 0.
        MetalSlot0txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot0txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Last value shown; one more second passes before the outcome is decided, which is why the
        // total is 21 seconds rather than 20.
        MetalSlot0txt.text = "0";
        yield return new WaitForSeconds(1);
        // Cleared before the lit check, so the label is blank whichever way the smelt ends.
        MetalSlot0txt.text = string.Empty;
        // A fire put out during this final second still cancels the whole smelt; no partial
        // progress is kept.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot0");
            MetalSlot0txt.text = string.Empty;
            MetalOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Swapping the ore button for the metal button is what marks slot 0 as finished;
        // FoodOnFireCheck reads MetalButtons[0] to skip it, and MetalSlot0 stays true until
        // TakeMetal0.
        if (Furnacelit == true) //if the ore has been cooking for 20 secs this converts to bars which gives player a pickup item
        {
            MetalOreButtons[0].SetActive(false);
            MetalButtons[0].SetActive(true);
        }
        // Nothing follows; the coroutine ends after this line however it was started.
        StopCoroutine("WaitMetalSlot0");
    }
    //at 1 add more food
    IEnumerator WaitMetalSlot1()
    {
        // Same 21-second countdown as WaitMetalSlot0, bound to slot 1 through MetalSlot1txt and
        // index 1 of MetalOreButtons and MetalButtons. Each of the twelve countdowns hard-codes
        // its own values, so a change in timing has to be made in all of them.
        MetalSlot1txt.text = "20";
        yield return new WaitForSeconds(1);
        // An unlit furnace at any check returns slot 1 to idle: blank label, ore button enabled
        // again, MetalSlot1 still true so the ore keeps the slot.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            // Lets GiveRawMetal1 be clicked again, since the countdown that disabled it has given
            // up.
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        // 10 shown here means 10 of the 21 seconds have passed.
        MetalSlot1txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot1txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        // After this value one more second must pass with the furnace lit before slot 1 produces
        // metal.
        MetalSlot1txt.text = "0";
        yield return new WaitForSeconds(1);
        // Blank before the final check, so neither outcome leaves a stale number on the button.
        MetalSlot1txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot1");
            MetalSlot1txt.text = string.Empty;
            MetalOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Completion moves slot 1 from ore to metal; TakeMetal1 later clears MetalSlot1 so
        // LetsCookMetal can refill it.
        if (Furnacelit == true)
        {
            MetalOreButtons[1].SetActive(false);
            MetalButtons[1].SetActive(true);
        }
        StopCoroutine("WaitMetalSlot1");
    }
    //food cook logic 1
    IEnumerator WaitMetalSlot2()
    {
        // Slot 2 countdown: writes MetalSlot2txt and, on completion, hides MetalOreButtons[2] and
        // shows MetalButtons[2]. It is started from the same two places as the other metal
        // countdowns.
        MetalSlot2txt.text = "20";
        yield return new WaitForSeconds(1);
        // Cancellation path for slot 2: re-enabling the Button makes GiveRawMetal2 usable while
        // the ore keeps its place.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Ten seconds in; the same wait and check follow for each remaining value.
        MetalSlot2txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot2txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Final value; a further second passes before the lit check decides whether metal appears.
        MetalSlot2txt.text = "0";
        yield return new WaitForSeconds(1);
        // Emptied first so the label is blank on both the cancel and the finish path.
        MetalSlot2txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot2");
            MetalSlot2txt.text = string.Empty;
            MetalOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Hides the ore and shows the metal for slot 2; MetalSlot2 stays true, so the slot counts
        // as full until TakeMetal2.
        if (Furnacelit == true)
        {
            MetalOreButtons[2].SetActive(false);
            MetalButtons[2].SetActive(true);
        }
        StopCoroutine("WaitMetalSlot2");
    }
    //food cook logic 1
    IEnumerator WaitMetalSlot3()
    {
        // Slot 3 countdown: label MetalSlot3txt, buttons at index 3, the same 21 seconds from
        // start to metal.
        MetalSlot3txt.text = "20";
        yield return new WaitForSeconds(1);
        // Any check that finds Furnacelit false ends the run and gives slot 3's ore button back to
        // the player.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        // 10 seconds elapsed on slot 3, 11 to go.
        MetalSlot3txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot3txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Showing 0 still leaves one second of waiting before the result.
        MetalSlot3txt.text = "0";
        yield return new WaitForSeconds(1);
        // Blank label on both outcomes below.
        MetalSlot3txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot3");
            MetalSlot3txt.text = string.Empty;
            MetalOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Slot 3 now holds finished metal; LetsCookMetal keeps skipping it until TakeMetal3 clears
        // MetalSlot3.
        if (Furnacelit == true)
        {
            MetalOreButtons[3].SetActive(false);
            MetalButtons[3].SetActive(true);
        }
        StopCoroutine("WaitMetalSlot3");
    }

    //food cook logic 1
    IEnumerator WaitMetalSlot4()
    {
        // Slot 4 countdown: label MetalSlot4txt and buttons at index 4; LetsCookMetal reaches this
        // slot only when slots 0 to 3 are all occupied.
        MetalSlot4txt.text = "20";
        yield return new WaitForSeconds(1);
        // Fire out during the wait: the countdown stops, the label clears and GiveRawMetal4 can be
        // clicked again.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        // 10 seconds into slot 4's 21.
        MetalSlot4txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot4txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Final value for slot 4; the outcome waits one more second.
        MetalSlot4txt.text = "0";
        yield return new WaitForSeconds(1);
        // Cleared before deciding, so no number remains on slot 4's button.
        MetalSlot4txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot4");
            MetalSlot4txt.text = string.Empty;
            MetalOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Slot 4 finished: ore button hidden, metal button shown for TakeMetal4.
        if (Furnacelit == true)
        {
            MetalOreButtons[4].SetActive(false);
            MetalButtons[4].SetActive(true);
        }
        StopCoroutine("WaitMetalSlot4");
    }

    //food cook logic 1
    IEnumerator WaitMetalSlot5()
    {
        // Slot 5 countdown, the last metal slot; once it is occupied with slots 0 to 4, further
        // ore goes through MetalFull instead.
        MetalSlot5txt.text = "20";
        yield return new WaitForSeconds(1);
        // Same cancel rule as the other slots: blank label, ore button enabled, MetalSlot5 left
        // set.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Halfway through slot 5's countdown: 10 seconds gone.
        MetalSlot5txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MetalSlot5txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        // After this value one more second must pass lit.
        MetalSlot5txt.text = "0";
        yield return new WaitForSeconds(1);
        // Blank label before the outcome check.
        MetalSlot5txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitMetalSlot5");
            MetalSlot5txt.text = string.Empty;
            MetalOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Metal ready in slot 5; TakeMetal5 collects it and frees the slot.
        if (Furnacelit == true)
        {
            MetalOreButtons[5].SetActive(false);
            MetalButtons[5].SetActive(true);
        }
        StopCoroutine("WaitMetalSlot5");
    }


    //Sulfur food 1

    //at 0 add food to burn
    IEnumerator WaitSulfurSlot0()
    {
        // Sulfur slot 0 countdown with the same shape and 21-second total as the metal ones,
        // writing SulfurSlot0txt and swapping SulfurOreButtons[0] for SulfurButtons[0]. Started by
        // FoodOnFireCheck on lighting or by LetsCookSulfur when ore arrives while lit.
        SulfurSlot0txt.text = "20";
        yield return new WaitForSeconds(1);
        // An unlit furnace at any check returns slot 0 to idle with the ore still in place, so
        // lighting again restarts from 20 through FoodOnFireCheck.
        if (Furnacelit == false)
        {
            // Ends only runs started by name; the yield break below ends this run either way.
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            // Makes GiveSulfur0 clickable again so the raw ore can be taken back.
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // 10 seconds of 21 elapsed for sulfur slot 0.
        SulfurSlot0txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot0txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // One more second after this before sulfur appears.
        SulfurSlot0txt.text = "0";
        yield return new WaitForSeconds(1);
        // Label cleared ahead of the check so both paths leave it blank.
        SulfurSlot0txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot0");
            SulfurSlot0txt.text = string.Empty;
            SulfurOreButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Finish: the ore button hides and the sulfur button shows; SulfurSlot0 stays true until
        // TakeSulfur0.
        if (Furnacelit == true)
        {
            SulfurOreButtons[0].SetActive(false);
            SulfurButtons[0].SetActive(true);
        }
        // Nothing remains after this line, so the coroutine ends here.
        StopCoroutine("WaitSulfurSlot0");
    }
    //at 1 add more food
    IEnumerator WaitSulfurSlot1()
    {
        // Sulfur slot 1 countdown: label SulfurSlot1txt, buttons at index 1, filled by
        // LetsCookSulfur only while slot 0 is occupied.
        SulfurSlot1txt.text = "20";
        yield return new WaitForSeconds(1);
        // Furnace out: blank label, ore button enabled for GiveSulfur1, slot flag unchanged.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        // 10 seconds gone, 11 one-second waits left including the one after 0.
        SulfurSlot1txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot1txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Last value; one more lit second is needed.
        SulfurSlot1txt.text = "0";
        yield return new WaitForSeconds(1);
        // Emptied before the outcome is chosen.
        SulfurSlot1txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot1");
            SulfurSlot1txt.text = string.Empty;
            SulfurOreButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Slot 1 now shows finished sulfur for TakeSulfur1 to collect.
        if (Furnacelit == true)
        {
            SulfurOreButtons[1].SetActive(false);
            SulfurButtons[1].SetActive(true);
        }
        StopCoroutine("WaitSulfurSlot1");
    }


    //Sulfur food 1

    IEnumerator WaitSulfurSlot2()
    {
        // Sulfur slot 2 countdown, label SulfurSlot2txt, buttons at index 2, same timing as every
        // other slot.
        SulfurSlot2txt.text = "20";
        yield return new WaitForSeconds(1);
        // Cancellation for slot 2 leaves the ore occupying the slot but removable through
        // GiveSulfur2.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        // 10 seconds into slot 2's countdown.
        SulfurSlot2txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot2txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Final value for slot 2; the decision follows one second later.
        SulfurSlot2txt.text = "0";
        yield return new WaitForSeconds(1);
        // Blank label whichever way this ends.
        SulfurSlot2txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot2");
            SulfurSlot2txt.text = string.Empty;
            SulfurOreButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Finished sulfur in slot 2; FoodOnFireCheck will skip this slot while SulfurButtons[2] is
        // showing.
        if (Furnacelit == true)
        {
            SulfurOreButtons[2].SetActive(false);
            SulfurButtons[2].SetActive(true);
        }
        StopCoroutine("WaitSulfurSlot2");
    }
    //food cook logic 1 
    IEnumerator WaitSulfurSlot3()
    {
        // Sulfur slot 3 countdown: SulfurSlot3txt and index 3 buttons, 21 seconds from start to
        // result.
        SulfurSlot3txt.text = "20";
        yield return new WaitForSeconds(1);
        // Fire out: this run ends and the ore can be taken back with GiveSulfur3.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Midpoint of slot 3's countdown.
        SulfurSlot3txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot3txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Zero shown; one more second before the outcome.
        SulfurSlot3txt.text = "0";
        yield return new WaitForSeconds(1);
        // Cleared first so the button shows no number afterwards.
        SulfurSlot3txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot3");
            SulfurSlot3txt.text = string.Empty;
            SulfurOreButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Slot 3 done; TakeSulfur3 hands the result over and frees the slot.
        if (Furnacelit == true)
        {
            SulfurOreButtons[3].SetActive(false);
            SulfurButtons[3].SetActive(true);
        }
        StopCoroutine("WaitSulfurSlot3");
    }
    //food cook logic 1
    IEnumerator WaitSulfurSlot4()
    {
        // Sulfur slot 4 countdown: SulfurSlot4txt and index 4 buttons; reached by LetsCookSulfur
        // only when slots 0 to 3 are all occupied.
        SulfurSlot4txt.text = "20";
        yield return new WaitForSeconds(1);
        // Unlit at any check: stop, blank label, GiveSulfur4 usable again.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        // 10 seconds elapsed for slot 4.
        SulfurSlot4txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot4txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        // The final second follows this value.
        SulfurSlot4txt.text = "0";
        yield return new WaitForSeconds(1);
        // Label blank on both outcomes.
        SulfurSlot4txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot4");
            SulfurSlot4txt.text = string.Empty;
            SulfurOreButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Slot 4 holds finished sulfur until TakeSulfur4 clears SulfurSlot4.
        if (Furnacelit == true)
        {
            SulfurOreButtons[4].SetActive(false);
            SulfurButtons[4].SetActive(true);
        }
        StopCoroutine("WaitSulfurSlot4");
    }

    //food cook logic 1
    IEnumerator WaitSulfurSlot5()
    {
        // Last sulfur countdown, for slot 5; with slots 0 to 5 all occupied, further sulfur ore
        // goes back through SulfurFull.
        SulfurSlot5txt.text = "20";
        yield return new WaitForSeconds(1);
        // Same cancel rule: the ore stays, its button becomes clickable, the label clears.
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "19";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "18";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "17";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "16";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "15";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "14";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "13";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "12";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "11";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Ten seconds into slot 5's countdown.
        SulfurSlot5txt.text = "10";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "9";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "8";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "7";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "6";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "5";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "4";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "3";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "2";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        SulfurSlot5txt.text = "1";
        yield return new WaitForSeconds(1);
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        // One more second before slot 5's result.
        SulfurSlot5txt.text = "0";
        yield return new WaitForSeconds(1);
        // Cleared ahead of the final check.
        SulfurSlot5txt.text = string.Empty;
        if (Furnacelit == false)
        {
            StopCoroutine("WaitSulfurSlot5");
            SulfurSlot5txt.text = string.Empty;
            SulfurOreButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        // Finished sulfur in slot 5, collected through TakeSulfur5.
        if (Furnacelit == true)
        {
            SulfurOreButtons[5].SetActive(false);
            SulfurButtons[5].SetActive(true);
        }
        StopCoroutine("WaitSulfurSlot5");
    }

    /// <summary>
    /// Called from IgniteFire after Furnacelit is set. Starts a countdown for every slot whose flag
    /// is true and whose finished item is not showing, and disables that slot's ore button.
    /// </summary>
    public void FoodOnFireCheck() //lit this up
    {

        // Example: ore in metal slots 0 and 1, where slot 1 finished before the fire went out,
        // starts only WaitMetalSlot0; slot 1's metal waits for TakeMetal1.
        if (MetalSlot0 == true && MetalButtons[0].activeSelf == false)
        {
            // Started through the IEnumerator overload, unlike LetsCookMetal's start by name, so
            // the StopCoroutine("WaitMetalSlot0") calls cannot reach this run; it ends through its
            // own Furnacelit checks.
            StartCoroutine(WaitMetalSlot0()); //start time countdown for this item
            // Disabled after the start so the ore cannot be given back mid-smelt; the countdown
            // enables it again if the fire goes out.
            MetalOreButtons[0].GetComponent<Button>().enabled = false; //turn off button so its not removed accidentally
        }
        if (MetalSlot1 == true && MetalButtons[1].activeSelf == false)
        {
            StartCoroutine(WaitMetalSlot1());
            MetalOreButtons[1].GetComponent<Button>().enabled = false;
        }
        if (MetalSlot2 == true && MetalButtons[2].activeSelf == false)
        {
            StartCoroutine(WaitMetalSlot2());
            MetalOreButtons[2].GetComponent<Button>().enabled = false;
        }
        if (MetalSlot3 == true && MetalButtons[3].activeSelf == false)
        {
            StartCoroutine(WaitMetalSlot3());
            MetalOreButtons[3].GetComponent<Button>().enabled = false;
        }
        if (MetalSlot4 == true && MetalButtons[4].activeSelf == false)
        {
            StartCoroutine(WaitMetalSlot4());
            MetalOreButtons[4].GetComponent<Button>().enabled = false;
        }
        if (MetalSlot5 == true && MetalButtons[5].activeSelf == false)
        {
            StartCoroutine(WaitMetalSlot5());
            MetalOreButtons[5].GetComponent<Button>().enabled = false;
        }
        // Sulfur slots follow the same rule, with an active SulfurButtons entry marking a finished
        // slot to skip.
        if (SulfurSlot0 == true && SulfurButtons[0].activeSelf == false)
        {
            StartCoroutine(WaitSulfurSlot0());
            SulfurOreButtons[0].GetComponent<Button>().enabled = false; //turn off button so its not removed accidentally
        }
        if (SulfurSlot1 == true && SulfurButtons[1].activeSelf == false)
        {
            StartCoroutine(WaitSulfurSlot1());
            SulfurOreButtons[1].GetComponent<Button>().enabled = false;
        }
        if (SulfurSlot2 == true && SulfurButtons[2].activeSelf == false)
        {
            StartCoroutine(WaitSulfurSlot2());
            SulfurOreButtons[2].GetComponent<Button>().enabled = false;
        }
        if (SulfurSlot3 == true && SulfurButtons[3].activeSelf == false)
        {
            StartCoroutine(WaitSulfurSlot3());
            SulfurOreButtons[3].GetComponent<Button>().enabled = false;
        }
        if (SulfurSlot4 == true && SulfurButtons[4].activeSelf == false)
        {
            StartCoroutine(WaitSulfurSlot4());
            SulfurOreButtons[4].GetComponent<Button>().enabled = false;
        }
        if (SulfurSlot5 == true && SulfurButtons[5].activeSelf == false)
        {
            StartCoroutine(WaitSulfurSlot5());
            SulfurOreButtons[5].GetComponent<Button>().enabled = false;
        }
    }
    /// <summary>
    /// Places one unit of metal ore in the lowest-numbered free slot, testing MetalSlot0 to
    /// MetalSlot5 in order, and starts smelting it at once if lit. Example: slots 0 and 1 occupied,
    /// slot 2 free, furnace lit: the ore goes to slot 2 and WaitMetalSlot2 starts; with all six
    /// occupied it goes back through MetalFull.
    /// </summary>
    public void LetsCookMetal() //this is modified for extinguish fire if player uses button
    {
        // A slot holding finished metal still has its flag set, so it is passed over here until
        // TakeMetal0 clears it.
        if (MetalSlot0 == false) //if the slow is not full add raw metal
        {
            // Set before the lit test so that, if the furnace is lit later, FoodOnFireCheck picks
            // this slot up.
            MetalSlot0 = true;  //slot is full
            MetalOreButtons[0].SetActive(true); //display raw metal here 
            // While unlit the ore only sits in the slot with its button enabled, so GiveRawMetal0
            // can still return it.
            if (Furnacelit == true && MetalSlot0)
            {
                MetalOreButtons[0].GetComponent<Button>().enabled = false; //turn off button
                // Started by name, so the named stops at the end of this method and inside the
                // countdown can reach this run.
                StartCoroutine("WaitMetalSlot0"); //start cooking
            }

        }
        else if (MetalSlot1 == false)
        {
            // Reached only when slot 0 is occupied; the else-if chain fills at most one slot per
            // call.
            MetalSlot1 = true;
            MetalOreButtons[1].SetActive(true);
            if (Furnacelit == true) //this checks for the start of cooking - otherwise it isnt cooked but moved
            {
                MetalOreButtons[1].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMetalSlot1");
            }
        }
        else if (MetalSlot2 == false)
        {
            MetalSlot2 = true;
            MetalOreButtons[2].SetActive(true);
            if (Furnacelit == true)
            {
                MetalOreButtons[2].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMetalSlot2");
            }
        }
        else if (MetalSlot3 == false)
        {
            MetalSlot3 = true;
            MetalOreButtons[3].SetActive(true);
            if (Furnacelit == true)
            {
                MetalOreButtons[3].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMetalSlot3");
            }
        }
        else if (MetalSlot4 == false)
        {
            MetalSlot4 = true;
            MetalOreButtons[4].SetActive(true);
            if (Furnacelit == true)
            {
                MetalOreButtons[4].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMetalSlot4");
            }
        }
        else if (MetalSlot5 == false)
        {
            MetalSlot5 = true;
            MetalOreButtons[5].SetActive(true);
            if (Furnacelit == true)
            {
                MetalOreButtons[5].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMetalSlot5");
            }
        }        
        else //if all slots are full deposit raw food back into player inventory - no need for furnace to stop since player wont add food
        {
            // A seventh unit with every slot occupied: a new ore instance goes back to the
            // inventory while the triggering object stays under bin.
            MetalFull(); 
        }
        // Runs after whichever branch was taken. With the furnace out it stops by name each metal
        // countdown this method started; runs started by FoodOnFireCheck are not reached by name
        // and end through their own check.
        if (Furnacelit == false) //extinguish furnace
        {
            StopCoroutine("WaitMetalSlot0");
            StopCoroutine("WaitMetalSlot1");
            StopCoroutine("WaitMetalSlot2");
            StopCoroutine("WaitMetalSlot3");
            StopCoroutine("WaitMetalSlot4");
            StopCoroutine("WaitMetalSlot5");
        }
    }
    /// <summary>
    /// Returns one ore unit through the UltimateInventoryPro cached in Start, without the fresh tag
    /// lookup the Give methods make.
    /// </summary>
    public void MetalFull() //called when player tries to add a 7 piece of food
    {
        GameObject newmetalore = Instantiate(Metalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newmetalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI(); //give player raw food back
    }

    /// <summary>
    /// Returns slot 0's raw ore. It is reached through MetalOreButtons[0], whose Button is disabled
    /// while a countdown runs, so the ore is not removed mid-smelt that way.
    /// </summary>
    public void GiveRawMetal0() //used for either cooking or taking the food
    {
        // Looked up again on each call rather than using the value from Start; if no object has
        // the tag, the GetComponent calls below throw.
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv"); //find ui_inv if you drop off the edge of world
        MetalOreButtons[0].SetActive(false);
        // Clearing the flag makes slot 0 the first candidate for LetsCookMetal's next deposit.
        MetalSlot0 = false; //if cooked - remove from cook time text to completed and give pickup
        GameObject newmetalore = Instantiate(Metalore);
        // PickupItem followed by UpdateInventoryUI is the hand-off every give and take here uses;
        // the refresh has to come after the pickup for the item to show.
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newmetalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Collects slot 0's finished metal: the metal button hides, a new Metal instance goes to the
    /// inventory and the slot is freed.
    /// </summary>
    public void TakeMetal0() //button to take cooked food
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalButtons[0].SetActive(false);
        // Cleared so LetsCookMetal can refill slot 0; FoodOnFireCheck stops considering the slot
        // as well.
        MetalSlot0 = false;
        GameObject newcookedmetal = Instantiate(Metal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedmetal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        MetalButtons[0].SetActive(false); //question mark hidden behind text for completed food - make this null to show hidden button - this is for cosmetic purposes only
    }
    /// <summary>
    /// Returns slot 1's raw ore as a new Metalore instance and frees the slot; the disabled Button
    /// keeps it from running while WaitMetalSlot1 counts.
    /// </summary>
    public void GiveRawMetal1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalOreButtons[1].SetActive(false);
        MetalSlot1 = false;
        GameObject newmetalore = Instantiate(Metalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newmetalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Collects slot 1's metal; MetalSlot1 is cleared only here or in GiveRawMetal1, so until then
    /// LetsCookMetal passes over slot 1.
    /// </summary>
    public void TakeMetal1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalButtons[1].SetActive(false);
        MetalSlot1 = false;
        GameObject newcookedmetal = Instantiate(Metal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedmetal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        MetalButtons[1].SetActive(false);
    }
    /// <summary>
    /// Raw ore back from slot 2; afterwards slot 2 is the lowest free slot unless slot 0 or 1 is
    /// also free.
    /// </summary>
    public void GiveRawMetal2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalOreButtons[2].SetActive(false);
        MetalSlot2 = false;
        GameObject newmetalore = Instantiate(Metalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newmetalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished metal from slot 2 to the inventory, freeing the slot for the next deposit.
    /// </summary>
    public void TakeMetal2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalButtons[2].SetActive(false);
        MetalSlot2 = false;
        GameObject newcookedmetal = Instantiate(Metal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedmetal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        MetalButtons[2].SetActive(false);
    }
    /// <summary>
    /// Raw ore back from slot 3, hiding its ore button and clearing MetalSlot3.
    /// </summary>
    public void GiveRawMetal3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalOreButtons[3].SetActive(false);
        MetalSlot3 = false;
        GameObject newmetalore = Instantiate(Metalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newmetalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished metal from slot 3; clears MetalSlot3 so the slot can take ore again.
    /// </summary>
    public void TakeMetal3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalButtons[3].SetActive(false);
        MetalSlot3 = false;
        GameObject newcookedmetal = Instantiate(Metal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedmetal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        MetalButtons[3].SetActive(false);
    }
    /// <summary>
    /// Raw ore back from slot 4 with a fresh inventory lookup, like the other Give methods.
    /// </summary>
    public void GiveRawMetal4()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalOreButtons[4].SetActive(false);
        MetalSlot4 = false;
        GameObject newmetalore = Instantiate(Metalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newmetalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished metal from slot 4; the flag clears so LetsCookMetal can use slot 4 again.
    /// </summary>
    public void TakeMetal4()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalButtons[4].SetActive(false);
        MetalSlot4 = false;
        GameObject newcookedmetal = Instantiate(Metal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedmetal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        MetalButtons[4].SetActive(false);
    }
    /// <summary>
    /// Raw ore back from slot 5, the last slot LetsCookMetal tries before MetalFull.
    /// </summary>
    public void GiveRawMetal5()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalOreButtons[5].SetActive(false);
        MetalSlot5 = false;
        GameObject newmetalore = Instantiate(Metalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newmetalore);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished metal from slot 5; freeing it means a sixth unit is accepted again instead of being
    /// handed back.
    /// </summary>
    public void TakeMetal5()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        MetalButtons[5].SetActive(false);
        MetalSlot5 = false;
        GameObject newcookedmetal = Instantiate(Metal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedmetal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        MetalButtons[5].SetActive(false);
    }

    //Metal 

    public void LetsCookSulfur() //this is modified for extinguish fire if player uses button
    {
        // Sulfur version of LetsCookMetal: lowest free slot from SulfurSlot0 to SulfurSlot5,
        // countdown started by name when lit, SulfurFull when all six are occupied. It has no
        // closing stop step for an unlit furnace; sulfur countdowns end through their own
        // Furnacelit checks.
        if (SulfurSlot0 == false) //if slow not full add raw mateial
        {
            SulfurSlot0 = true; //slot is full
            SulfurOreButtons[0].SetActive(true); //display raw metal here 
            // Unlit deposits leave the ore button enabled so GiveSulfur0 can return the ore.
            if (Furnacelit == true) //show it has started cooking
            {
                SulfurOreButtons[0].GetComponent<Button>().enabled = false; //turn off button
                // Started by name, matching the StopCoroutine("WaitSulfurSlot0") calls inside the
                // countdown.
                StartCoroutine("WaitSulfurSlot0");
            }

        }
        else if (SulfurSlot1 == false)
        {
            // Reached only when slot 0 is occupied, whether by raw ore or by finished sulfur not
            // yet collected.
            SulfurSlot1 = true;
            SulfurOreButtons[1].SetActive(true);
            if (Furnacelit == true) //this checks for the start of cooking - otherwise it isnt cooked but moved
            {
                SulfurOreButtons[1].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitSulfurSlot1");
            }
        }
        else if (SulfurSlot2 == false)
        {
            SulfurSlot2 = true;
            SulfurOreButtons[2].SetActive(true);
            if (Furnacelit == true)
            {
                SulfurOreButtons[2].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitSulfurSlot2");
            }
        }
        else if (SulfurSlot3 == false)
        {
            SulfurSlot3 = true;
            SulfurOreButtons[3].SetActive(true);
            if (Furnacelit == true)
            {
                SulfurOreButtons[3].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitSulfurSlot3");
            }
        }
        else if (SulfurSlot4 == false)
        {
            SulfurSlot4 = true;
            SulfurOreButtons[4].SetActive(true);
            if (Furnacelit == true)
            {
                SulfurOreButtons[4].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitSulfurSlot4");
            }
        }
        else if (SulfurSlot5 == false)
        {
            SulfurSlot5 = true;
            SulfurOreButtons[5].SetActive(true);
            if (Furnacelit == true)
            {
                SulfurOreButtons[5].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitSulfurSlot5");
            }
        }
        else //if all slots are full deposit raw food back into player inventory
        {
            // All six sulfur slots occupied: a new SulfurOre instance goes back to the inventory.
            SulfurFull(); //same as above
        }
    }
    /// <summary>
    /// Uses the UltimateInventoryPro cached in Start; a null there makes this throw.
    /// </summary>
    public void SulfurFull()
    {
        GameObject newSulfur = Instantiate(SulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newSulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Returns slot 0's raw sulfur ore through its ore button, which stays disabled while
    /// WaitSulfurSlot0 runs.
    /// </summary>
    public void GiveSulfur0() //used for either cooking or taking the food
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurOreButtons[0].SetActive(false);
        // Freeing slot 0 makes it LetsCookSulfur's first choice again.
        SulfurSlot0 = false;
        GameObject newSulfurOre = Instantiate(SulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newSulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Collects slot 0's finished sulfur as a new Sulfur instance and frees the slot.
    /// </summary>
    public void TakeSulfur0() //button to take cooked food
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurButtons[0].SetActive(false);
        // Cleared so LetsCookSulfur can refill slot 0 and FoodOnFireCheck ignores it.
        SulfurSlot0 = false;
        GameObject newcookedSulfur = Instantiate(Sulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedSulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        SulfurButtons[0].SetActive(false);
    }
    /// <summary>
    /// Raw sulfur ore back from slot 1, clearing SulfurSlot1.
    /// </summary>
    public void GiveSulfur1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurOreButtons[1].SetActive(false);
        SulfurSlot1 = false;
        GameObject newSulfurOre = Instantiate(SulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newSulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished sulfur from slot 1; until this runs, slot 1 counts as occupied.
    /// </summary>
    public void TakeSulfur1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurButtons[1].SetActive(false);
        SulfurSlot1 = false;
        GameObject newcookedSulfur = Instantiate(Sulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedSulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        SulfurButtons[1].SetActive(false);
    }
    /// <summary>
    /// Raw sulfur ore back from slot 2 with a fresh inventory lookup.
    /// </summary>
    public void GiveSulfur2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurOreButtons[2].SetActive(false);
        SulfurSlot2 = false;
        GameObject newSulfurOre = Instantiate(SulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newSulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished sulfur from slot 2, freeing it for LetsCookSulfur.
    /// </summary>
    public void TakeSulfur2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurButtons[2].SetActive(false);
        SulfurSlot2 = false;
        GameObject newcookedSulfur = Instantiate(Sulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedSulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        SulfurButtons[2].SetActive(false);
    }
    /// <summary>
    /// Raw sulfur ore back from slot 3.
    /// </summary>
    public void GiveSulfur3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurOreButtons[3].SetActive(false);
        SulfurSlot3 = false;
        GameObject newSulfurOre = Instantiate(SulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newSulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished sulfur from slot 3; SulfurSlot3 clears so the slot accepts ore again.
    /// </summary>
    public void TakeSulfur3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurButtons[3].SetActive(false);
        SulfurSlot3 = false;
        GameObject newcookedSulfur = Instantiate(Sulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedSulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        SulfurButtons[3].SetActive(false);
    }
    /// <summary>
    /// Raw sulfur ore back from slot 4.
    /// </summary>
    public void GiveSulfur4()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurOreButtons[4].SetActive(false);
        SulfurSlot4 = false;
        GameObject newSulfurOre = Instantiate(SulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newSulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished sulfur from slot 4, freeing the slot.
    /// </summary>
    public void TakeSulfur4()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurButtons[4].SetActive(false);
        SulfurSlot4 = false;
        GameObject newcookedSulfur = Instantiate(Sulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedSulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        SulfurButtons[4].SetActive(false);
    }
    /// <summary>
    /// Raw sulfur ore back from slot 5, the last slot tried before SulfurFull.
    /// </summary>
    public void GiveSulfur5()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurOreButtons[5].SetActive(false);
        SulfurSlot5 = false;
        GameObject newSulfurOre = Instantiate(SulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newSulfurOre);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Finished sulfur from slot 5; with it free, a sixth unit is accepted instead of handed back.
    /// </summary>
    public void TakeSulfur5()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        SulfurButtons[5].SetActive(false);
        SulfurSlot5 = false;
        GameObject newcookedSulfur = Instantiate(Sulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcookedSulfur);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        SulfurButtons[5].SetActive(false);
    }

    /// <summary>
    /// Shows the panel and hides openbtn. No Furnacelit or range check happens here; OnTriggerExit
    /// closes the panel when the player leaves.
    /// </summary>
    public void OpenFireInv()
    {
        FurnaceIvnentoryPanel.SetActive(true); //fire menu item shows active
        openbtn.SetActive(false); //hide button until furnace has rock near it
    }

    /// <summary>
    /// Empties bin before hiding the panel: each object caught by OnTriggerEnter has already been
    /// turned into slot contents or a returned item, so the object itself is no longer used.
    /// </summary>
    public void CloseFireInv()
    {
        // Destroy takes effect at the end of the frame, so removing children while iterating
        // bin.transform does not disturb this loop.
        foreach (Transform child in bin.transform)
        {
            Destroy(child.gameObject); //destroy ore picked up near furnace and placed in bin - some items cannot be selected and pop up once panel is opened again so delete furnace cookables here
        }
        FurnaceIvnentoryPanel.SetActive(false);
        // Made visible again here without a range check.
        openbtn.SetActive(true);
    }

    //take charcoal 

    public void TakeCharCoal0() //get charcoal as wood is burnt
    {
        // Each charcoal button is worth five Charcoal items: five instances go through PickupItem
        // one at a time and the panel refreshes once after the fifth. Hiding the button stops the
        // stage being collected twice; only a later burn that reaches stage 1 shows it again.
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[0].SetActive(false);
    }
    /// <summary>
    /// Stage 2 charcoal, revealed 100 seconds into a burn: five Charcoal items, then
    /// CharcoalButtons[1] hides.
    /// </summary>
    public void TakeCharCoal1() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[1].SetActive(false);
    }
    /// <summary>
    /// Stage 3 charcoal, revealed at 150 seconds: five items to the inventory, then the button
    /// hides.
    /// </summary>
    public void TakeCharCoal2() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[2].SetActive(false);
    }
    /// <summary>
    /// Stage 4 charcoal, revealed at 200 seconds; same five-item hand-off.
    /// </summary>
    public void TakeCharCoal3() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[3].SetActive(false);
    }
    /// <summary>
    /// Stage 5 charcoal, revealed at 250 seconds.
    /// </summary>
    public void TakeCharCoal4() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[4].SetActive(false);
    } 
    /// <summary>
    /// Stage 6 charcoal, revealed at 300 seconds.
    /// </summary>
    public void TakeCharCoal5() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[5].SetActive(false);
    } 
    /// <summary>
    /// Stage 7 charcoal, revealed at 350 seconds.
    /// </summary>
    public void TakeCharCoal6() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[6].SetActive(false);
    }
    /// <summary>
    /// Stage 8 charcoal, revealed at 400 seconds, the same moment BurnWoodTimer puts the fire out.
    /// </summary>
    public void TakeCharCoal7() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[7].SetActive(false);
    }
    /// <summary>
    /// Gives five Charcoal items and hides CharcoalButtons[8]; the array must have at least nine
    /// entries for this index.
    /// </summary>
    public void TakeCharCoal8() //get charcoal as wood is burnt
    {
        GameObject newcharcoal = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal);
        GameObject newcharcoal1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal1);
        GameObject newcharcoal2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal2);
        GameObject newcharcoal3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal3);
        GameObject newcharcoal4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(newcharcoal4);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[8].SetActive(false);
    }
    /// <summary>
    /// Receives everything entering this object's trigger and dispatches by tag. The checks are
    /// separate ifs, but a collider has one tag, so at most one branch runs per entry.
    /// </summary>
    private void OnTriggerEnter(Collider other) //if player throws food near furnace but not in it
    {
        if (other.tag == "metalore") //sends raw ore to cooking process
        {
            // Moving the object under bin keeps it until CloseFireInv destroys it; the furnace
            // tracks ore only through its slot flags, and LetsCookMetal takes no argument from the
            // object.
            other.transform.parent = bin.transform;
            // One trigger entry deposits one unit; if every slot is occupied, MetalFull hands a
            // unit back instead.
            LetsCookMetal();
            // Plays for every ore entry, including one that ends up handed back.
            Rocksound.GetComponent<AudioSource>().Play(); //this one is furnace clink
        }
        if (other.tag == "sulfurore") //sends raw ore to cooking process
        {
            other.transform.parent = bin.transform;
            // Same one-unit deposit for sulfur, through LetsCookSulfur.
            LetsCookSulfur();
            Rocksound.GetComponent<AudioSource>().Play();
        }
        if (other.tag == "logs")
        {
            other.transform.parent = bin.transform;
            // Logs go through AddFireWood, which either loads an empty furnace or hands a new log
            // back.
            AddFireWood();
        } //clean up when deleted destory bin items near furnacepanel
        if (other.tag == "Player")
        {
            // Only the button appears; the panel waits for OpenFireInv.
            openbtn.SetActive(true); //button appers to open panel
        }

    }
    /// <summary>
    /// Leaving the trigger hides openbtn and the panel directly, without CloseFireInv, so objects
    /// under bin stay until the next CloseFireInv. Smelting and burning carry on while the player
    /// is away.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player") //player leaves rock area
        {
            openbtn.SetActive(false); //panel closes - cannot access for cooking
            FurnaceIvnentoryPanel.SetActive(false); //open panel closes
        }
    }
}
