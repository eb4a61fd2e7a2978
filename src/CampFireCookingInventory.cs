/*
 * Turns items dropped on a campfire into cooked ones. OnTriggerEnter parks each tagged object
 * under bin and passes it to LetsCookMeat, LetsCookFish, LetsCookWater or AddFireWood, which put
 * it in the lowest free of six meat, four fish or four water slots, or refill the wood. IgniteFire
 * sets Firelit, starts the 400 s log burn and restarts every uncooked slot through
 * FoodOnFireCheck; each slot then swaps its raw button for a cooked one after 21 s (meat, water)
 * or 11 s (fish) of lit fire. The shared state is the slot flags, Firelit, FireHasWood and which
 * buttons are active. The Give and Take methods end a slot's use by clearing its flag and passing
 * a new prefab instance to UI_Inventory.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Drives one campfire: fuel burning, per-slot cooking countdowns, and handing items back to
/// UI_Inventory. Every timer is a coroutine; the cooking countdowns poll Firelit after each wait
/// instead of being stopped when the fire goes out, and ExtinguishFire stops the burn timer.
/// </summary>
public class CampFireCookingInventory : MonoBehaviour {

    /// <summary>
    /// Panel that OpenFireInv shows and that CloseFireInv and OnTriggerExit hide. No burn or
    /// cooking code touches it, so countdowns and the log burn keep running while it is hidden, and
    /// labels and buttons update on it unseen.
    /// </summary>
    public GameObject CampfireIvnentoryPanel;
    public GameObject openbtn;
    /// <summary>
    /// Found once in Start by tag. Each Give and Take method looks it up again before use.
    /// MeatFull, FishFull, WaterFull, AddFireWood and the TakeCharCoal methods use whatever it
    /// holds, so an active object tagged UltimateInv must exist when Start runs.
    /// </summary>
    GameObject UltimateInventoryPro; //this is our reference to access UI_Inventory.cs
    /// <summary>
    /// Found by the Player tag in Start. IgniteFire calls AtFire and ExtinguishFire calls NotAtFire
    /// on its PlayerVitalsExample component, so lighting needs this lookup to have succeeded and
    /// that component to be present.
    /// </summary>
    GameObject player;
    /// <summary>
    /// Slot-indexed button arrays. The meat arrays are read at indices 0 to 5 and the fish and
    /// water arrays at 0 to 3, each index matching one slot flag. A slot's raw (or dirty) button is
    /// visible while its item is uncooked. When the countdown completes, the cooked (or clean)
    /// button at the same index replaces it.
    /// </summary>
    public GameObject[] RawMeatButtons;
    public GameObject[] CookedMeatButtons;
    public GameObject[] RawFishButtons;
    public GameObject[] CookedFishButtons;
    public GameObject[] DirtyWaterButtons;
    public GameObject[] CleanWaterButtons;
    /// <summary>
    /// On-fire models follow the slot flag. The LetsCook methods show a model when an item is
    /// placed, and every Give and Take method hides it, so it is visible exactly while the slot
    /// holds something. The countdowns set it active again on success, which leaves it as it
    /// already was.
    /// </summary>
    public GameObject[] MeatOnfireModels;
    public GameObject[] FishOnfireModels;
    public GameObject[] WaterOnfireModels;
    /// <summary>
    /// Starts true, so a fresh campfire can be lit without first adding wood. BurnWoodTimer sets it
    /// false after the eighth log. From then on IgniteFire does nothing, and AddFireWood refills
    /// the fire instead of handing the dropped log back.
    /// </summary>
    public bool FireHasWood = true;
    /// <summary>
    /// A slot flag is true from the moment an item is placed in that slot until a Give or Take
    /// method clears it. This covers raw, cooking and cooked states, and FoodOnFireCheck restarts
    /// any slot whose flag is set and whose item is not cooked yet.
    /// </summary>
    bool MeatSlot0, MeatSlot1, MeatSlot2, MeatSlot3, MeatSlot4, MeatSlot5;
    /// <summary>
    /// Same flag rule as the meat slots, with four slots each. LetsCookFish and LetsCookWater fill
    /// them in index order from 0, and FoodOnFireCheck reads them on every light.
    /// </summary>
    bool FishSlot0, FishSlot1, FishSlot2, FishSlot3;
    bool WaterSlot0, WaterSlot1, WaterSlot2, WaterSlot3;
    /// <summary>
    /// Countdown labels, one per slot. A running countdown writes the remaining seconds here and
    /// empties the label when it ends, lit or unlit. An empty label therefore means no number is
    /// being shown for that slot, whether it is raw, cooked or unused.
    /// </summary>
    public Text MeatSlot0txt, MeatSlot1txt, MeatSlot2txt, MeatSlot3txt, MeatSlot4txt, MeatSlot5txt;
    public Text FishSlot0txt, FishSlot1txt, FishSlot2txt, FishSlot3txt;
    public Text WaterSlot0txt, WaterSlot1txt, WaterSlot2txt, WaterSlot3txt;
    /// <summary>
    /// Prefabs handed to the inventory. Meat, Fish and Water are given out by the Take methods once
    /// an item is cooked or cleaned. rMeat, rFish and dWater are given back by the Give methods,
    /// and by the Full methods when every slot of that kind is already flagged.
    /// </summary>
    public GameObject Meat;
    public GameObject rMeat;
    public GameObject Fish;
    public GameObject rFish;
    public GameObject Water;
    public GameObject dWater;
    /// <summary>
    /// Log arrays indexed by burn order. For i from 0 to 7, BurnWoodTimer hides Logs[i] and shows
    /// BurntLogs[i] and CharcoalButtons[i] in turn. AddFireWood shows all eight Logs again.
    /// LogsButtons is only read at index 0: it is hidden after the last log and shown on refill.
    /// </summary>
    public GameObject[] Logs;
    public GameObject[] BurntLogs;
    public GameObject[] LogsButtons;
    public GameObject[] CharcoalButtons;
    /// <summary>
    /// Log is the prefab given back when wood is added to a fire that still has wood. Each
    /// TakeCharCoal method instantiates Charcoal five times for one burnt log.
    /// </summary>
    public GameObject Log;
    public GameObject Charcoal;
    /// <summary>
    /// Gets the CampFire tag when each burn starts. IgniteFire switches its BoxCollider and
    /// PlayerVitalsFire components on and ExtinguishFire switches them off, so this object needs
    /// both components or those calls fail.
    /// </summary>
    public GameObject DynamicCampFire;
    public GameObject FireEffects;
    /// <summary>
    /// The main shared state. In this class only IgniteFire and ExtinguishFire set it.
    /// BurnWoodTimer reads it after every 50 s wait, each cooking countdown reads it after every 1
    /// s wait, and LetsCookMeat, LetsCookFish and LetsCookWater read it to decide whether to start
    /// cooking at once.
    /// </summary>
    public bool Firelit;
    /// <summary>
    /// Parent for every item object that enters the trigger. CloseFireInv destroys all its
    /// children, so dropped objects stay in the scene under it until the panel is next closed.
    /// </summary>
    public GameObject bin;
    public GameObject IgniteBtn;
    public GameObject ExtinguishBtn;
    public GameObject NoWoodTXT;
    /// <summary>
    /// Read from PlayerPrefs at the start of the slot 0 fish and slot 0 water countdowns, and
    /// checked when they finish. PlayerPrefs.GetInt returns 0 for a missing key, so either a saved
    /// 0 or no saved key leads to the mission call.
    /// </summary>
    int CookFish;
    int BoilWater;
    /// <summary>
    /// Looked up by the missioncanvas tag at the moment a slot 0 fish or water run finishes with
    /// its saved value at 0, not once in Start. The object therefore only has to be active at that
    /// moment.
    /// </summary>
    GameObject MissionCanvas;

    /// <summary>
    /// Caches the inventory and player objects by tag. FindWithTag only returns active objects, so
    /// both must be active in the scene when this component starts.
    /// </summary>
    void Start()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        player = GameObject.FindWithTag("Player");
    }
    /// <summary>
    /// Lights only when the fire is out and still has wood. A second press while lit does nothing,
    /// and so does a press after the wood has run out, until ExtinguishFire or AddFireWood changes
    /// that state.
    /// </summary>
    public void IgniteFire()
    {
        if (!Firelit && FireHasWood)
        {
            // Firelit is set before the burn timer and the countdowns start. StartCoroutine runs
            // each of them straight up to its first wait, and every later check they make compares
            // against this field.
            Firelit = true;
            // Started by name so that StopCoroutine with the same string in ExtinguishFire can
            // reach it. A string call only matches coroutines that were started by name.
            StartCoroutine("BurnWoodTimer");
            FireEffects.SetActive(true);
            // Restarts the countdown for raw items already sitting on the fire, each from its
            // full time.
            FoodOnFireCheck();
            // Turns on the fire object's collider and its PlayerVitalsFire component, then tells
            // the player's PlayerVitalsExample that it is at the fire. ExtinguishFire undoes the
            // same three steps in the same order.
            DynamicCampFire.GetComponent<BoxCollider>().enabled = true;
            DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = true;
            player.GetComponent<PlayerVitalsExample>().AtFire();
        }
    }
    /// <summary>
    /// Flips state and visuals and stops the burn timer, so a relit fire runs only its own. The
    /// cooking countdowns are not stopped here; they see Firelit false after their current wait,
    /// which takes up to 1 s.
    /// </summary>
    public void ExtinguishFire()
    {
        // Does nothing when the fire is already out. Calling it twice therefore leaves the vitals
        // components, the effects and NotAtFire untouched the second time.
        if (Firelit)
        {
            Firelit = false;
            StopCoroutine("BurnWoodTimer");
            FireEffects.SetActive(false);
            DynamicCampFire.GetComponent<BoxCollider>().enabled = false;
            DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = false;
            player.GetComponent<PlayerVitalsExample>().NotAtFire();
        }
    }
    /// <summary>
    /// Called from OnTriggerEnter after the dropped log has been moved under bin. While wood is
    /// left, the log is not used: a new Log instance goes back to the inventory. With no wood, it
    /// refills the fire instead, and the dropped log is destroyed with the rest of bin on the next
    /// CloseFireInv.
    /// </summary>
    public void AddFireWood()
    {
        if (FireHasWood)
        {
            //add the wood to the inventory
            GameObject itemPickedUp = Instantiate(Log);
            // Uses the UltimateInventoryPro reference cached in Start. Unlike the Give and Take
            // methods, this path does not search for it again.
            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        }
        else
        {
            // Refill path. It plays this object's AudioSource, hides the no-wood label and shows
            // all eight logs, so the next IgniteFire starts a full 8 × 50 s burn. It does not
            // light the fire. BurntLogs and CharcoalButtons are left as they are, so charcoal not
            // yet taken stays collectable.
            GetComponent<AudioSource>().Play();
            NoWoodTXT.SetActive(false);
            FireHasWood = true;
            LogsButtons[0].SetActive(true);
            Logs[0].SetActive(true);
            Logs[1].SetActive(true);
            Logs[2].SetActive(true);
            Logs[3].SetActive(true);
            Logs[4].SetActive(true);
            Logs[5].SetActive(true);
            Logs[6].SetActive(true);
            Logs[7].SetActive(true);
        }
    }
    /// <summary>
    /// Burns the eight logs one after another, 50 s each, so a full load lasts 8 × 50 = 400 s of
    /// lit fire. WaitForSeconds runs on scaled time, so a time scale of 0 holds the burn.
    /// ExtinguishFire stops this run (it is started by name), and every light starts again from
    /// log 0.
    /// </summary>
    IEnumerator BurnWoodTimer()
    {
        // The fire object is tagged CampFire at the start of every burn. Nothing in this class
        // sets a different tag when the fire goes out.
        DynamicCampFire.tag = "CampFire";
        // Each 50 s wait is followed by a Firelit check. If the fire went out during the wait, the
        // log on top is left whole and the run ends. Example: a fire put out at 120 s has burnt
        // logs 0 (at 50 s) and 1 (at 100 s), and the check at 150 s ends the run.
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Burning a log swaps its model for the burnt one and shows that index's charcoal button.
        // TakeCharCoal0 later hides both.
        Logs[0].SetActive(false);
        BurntLogs[0].SetActive(true);
        CharcoalButtons[0].SetActive(true);
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        Logs[1].SetActive(false);
        BurntLogs[1].SetActive(true);
        CharcoalButtons[1].SetActive(true);
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        Logs[2].SetActive(false);
        BurntLogs[2].SetActive(true);
        CharcoalButtons[2].SetActive(true);
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        Logs[3].SetActive(false);
        BurntLogs[3].SetActive(true);
        CharcoalButtons[3].SetActive(true);
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        Logs[4].SetActive(false);
        BurntLogs[4].SetActive(true);
        CharcoalButtons[4].SetActive(true);
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // Logs 1 to 6 repeat the same step 50 s apart, so log i burns at 50 × (i + 1) seconds of
        // unbroken fire. For example, log 5's charcoal appears at 300 s.
        Logs[5].SetActive(false);
        BurntLogs[5].SetActive(true);
        CharcoalButtons[5].SetActive(true);
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        Logs[6].SetActive(false);
        BurntLogs[6].SetActive(true);
        CharcoalButtons[6].SetActive(true);
        yield return new WaitForSeconds(50);
        if (!Firelit)
        {
            StopCoroutine("BurnWoodTimer");
            yield break;
        }
        // The last log burns at 400 s. Besides the usual swap, the fire is marked as out of wood
        // before ExtinguishFire runs, so IgniteFire refuses until AddFireWood refills it.
        // NoWoodTXT is shown here and hidden again only by that refill.
        Logs[7].SetActive(false);
        BurntLogs[7].SetActive(true);
        CharcoalButtons[7].SetActive(true);
        LogsButtons[0].SetActive(false);
        FireHasWood = false;
        NoWoodTXT.SetActive(true);
        // Setting Firelit false here is seen by every running countdown within a second, so any
        // item that has not reached its end stays raw or dirty. The player is also sent NotAtFire,
        // exactly as with a manual extinguish.
        ExtinguishFire();
        StopCoroutine("BurnWoodTimer");
    }
    /// <summary>
    /// Countdown for meat slot 0, started by FoodOnFireCheck or LetsCookMeat. It writes 20, waits 1
    /// s of scaled time, checks Firelit and writes the next number, so the label always shows the
    /// seconds still to go. After "0" and one more wait, the label is cleared and the slot turns
    /// cooked if the fire is still lit.
    /// </summary>
    IEnumerator WaitMeatSlot0()
    {
        MeatSlot0txt.text = "20";
        // Worked case: lit at t=0, the label reads 20 − k after k seconds. If the fire goes out at
        // t=7.5, the label still shows 13 until the check at t=8 fails. The meat then stays raw,
        // and those 8 s are lost.
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            // Unlit exit. The label is emptied, and the raw button's Button component, which the
            // starter disabled, is enabled again so it reacts to clicks. Then yield break ends the
            // run.
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot0txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        // The label is cleared straight after the final wait, before the last check. Both the
        // unlit exit and the success path therefore leave it empty.
        MeatSlot0txt.text = "0";
        yield return new WaitForSeconds(1);
        MeatSlot0txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            MeatSlot0txt.text = string.Empty;
            RawMeatButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            // Success. The raw button is hidden and the cooked button shown. An active
            // CookedMeatButtons[0] is what FoodOnFireCheck reads to skip this slot on later
            // lights, and it stays active until TakeMeat0.
            RawMeatButtons[0].SetActive(false);
            CookedMeatButtons[0].SetActive(true);
            MeatOnfireModels[0].SetActive(true);
        }
        StopCoroutine("WaitMeatSlot0");
    }
    /// <summary>
    /// Shows 20 down to 0 and then clears, so this slot finishes after 21 s of lit fire. An unlit
    /// check on the way leaves the meat raw, and the next light restarts from 20.
    /// </summary>
    IEnumerator WaitMeatSlot1()
    {
        MeatSlot1txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot1txt.text = "0";
        yield return new WaitForSeconds(1);
        MeatSlot1txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot1");
            MeatSlot1txt.text = string.Empty;
            RawMeatButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            // On success the raw button is only hidden with SetActive(false). Its Button component
            // keeps the enabled state the starter gave it, because only the unlit exits re-enable
            // it.
            RawMeatButtons[1].SetActive(false);
            CookedMeatButtons[1].SetActive(true);
            MeatOnfireModels[1].SetActive(true);
        }
        StopCoroutine("WaitMeatSlot1");
    }
    /// <summary>
    /// Meat slot 2 countdown: the same 21 s as slots 0 and 1, driving MeatSlot2txt and index 2 of
    /// the meat arrays. It runs independently of the other slots. Meat placed before lighting is
    /// all restarted by one FoodOnFireCheck call and therefore finishes together 21 s later.
    /// </summary>
    IEnumerator WaitMeatSlot2()
    {
        MeatSlot2txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot2txt.text = "0";
        yield return new WaitForSeconds(1);
        MeatSlot2txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot2");
            MeatSlot2txt.text = string.Empty;
            RawMeatButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawMeatButtons[2].SetActive(false);
            CookedMeatButtons[2].SetActive(true);
            MeatOnfireModels[2].SetActive(true);
        }
        StopCoroutine("WaitMeatSlot2");
    }
    /// <summary>
    /// Slot 3 of six, with the same steps. Each meat method writes its own literal labels from 20
    /// down, so a change to the cooking time has to be made in all six meat countdowns for the
    /// slots to stay equal.
    /// </summary>
    IEnumerator WaitMeatSlot3()
    {
        MeatSlot3txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot3txt.text = "0";
        yield return new WaitForSeconds(1);
        MeatSlot3txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot3");
            MeatSlot3txt.text = string.Empty;
            RawMeatButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawMeatButtons[3].SetActive(false);
            CookedMeatButtons[3].SetActive(true);
            MeatOnfireModels[3].SetActive(true);
        }
        StopCoroutine("WaitMeatSlot3");
    }
    /// <summary>
    /// Slot 4 countdown. Its unlit exits re-enable the Button on RawMeatButtons[4], matching the
    /// disable done for index 4 by LetsCookMeat or FoodOnFireCheck. Keeping those index pairs
    /// matched is what lets the raw meat be clicked again after an unlit stop.
    /// </summary>
    IEnumerator WaitMeatSlot4()
    {
        MeatSlot4txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot4txt.text = "0";
        yield return new WaitForSeconds(1);
        MeatSlot4txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot4");
            MeatSlot4txt.text = string.Empty;
            RawMeatButtons[4].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawMeatButtons[4].SetActive(false);
            CookedMeatButtons[4].SetActive(true);
            MeatOnfireModels[4].SetActive(true);
        }
        StopCoroutine("WaitMeatSlot4");
    }
    /// <summary>
    /// Slot 5, the last meat slot. LetsCookMeat only reaches it when slots 0 to 4 are all flagged;
    /// a seventh piece goes to MeatFull instead.
    /// </summary>
    IEnumerator WaitMeatSlot5()
    {
        MeatSlot5txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        MeatSlot5txt.text = "0";
        yield return new WaitForSeconds(1);
        MeatSlot5txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot5");
            MeatSlot5txt.text = string.Empty;
            RawMeatButtons[5].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawMeatButtons[5].SetActive(false);
            CookedMeatButtons[5].SetActive(true);
            MeatOnfireModels[5].SetActive(true);
        }
        StopCoroutine("WaitMeatSlot5");
    }
    /// <summary>
    /// Fish countdown for slot 0. It counts 10 down to 0, so it completes after 11 s of lit fire,
    /// against 21 s for meat and water. It is the only fish slot that reports to the mission
    /// system, and it reads the saved CookFish value when the run starts, not when it ends.
    /// </summary>
    IEnumerator WaitFishSlot0()
    {
        // A snapshot of the saved value. A change made elsewhere during the 11 s is not seen by
        // this run, but the next run reads it again.
        CookFish = PlayerPrefs.GetInt("CookFish");
        FishSlot0txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot0txt.text = "0";
        yield return new WaitForSeconds(1);
        FishSlot0txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot0");
            FishSlot0txt.text = string.Empty;
            RawFishButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawFishButtons[0].SetActive(false);
            CookedFishButtons[0].SetActive(true);
            FishOnfireModels[0].SetActive(true);
            // With the snapshot at 0, the mission canvas is looked up and CookaFish is called on
            // every successful slot 0 cook. An active object tagged missioncanvas with a
            // CraftingMissions component must exist at that moment. Whether the saved value ever
            // becomes non-zero depends on code outside this class.
            if(CookFish == 0)
            {
                MissionCanvas=GameObject.FindWithTag("missioncanvas");
                MissionCanvas.GetComponent<CraftingMissions>().CookaFish();
            }
        }
        StopCoroutine("WaitFishSlot0");
    }
    /// <summary>
    /// Fish slot 1 countdown. It takes the same 11 s as slot 0 but has no PlayerPrefs read and no
    /// mission call, so a fish cooked here never triggers CookaFish.
    /// </summary>
    IEnumerator WaitFishSlot1()
    {
        FishSlot1txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot1txt.text = "0";
        yield return new WaitForSeconds(1);
        FishSlot1txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot1");
            FishSlot1txt.text = string.Empty;
            RawFishButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawFishButtons[1].SetActive(false);
            CookedFishButtons[1].SetActive(true);
            FishOnfireModels[1].SetActive(true);
        }
        StopCoroutine("WaitFishSlot1");
    }
    /// <summary>
    /// Fish slot 2, the same as slot 1 with index 2. Example: the fire is lit while raw fish sits
    /// in slots 0 and 2. Both start from 10 in one FoodOnFireCheck call and finish together, and
    /// only the slot 0 fish can trigger the mission call.
    /// </summary>
    IEnumerator WaitFishSlot2()
    {
        FishSlot2txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot2txt.text = "0";
        yield return new WaitForSeconds(1);
        FishSlot2txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot2");
            FishSlot2txt.text = string.Empty;
            RawFishButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawFishButtons[2].SetActive(false);
            CookedFishButtons[2].SetActive(true);
            FishOnfireModels[2].SetActive(true);
        }
        StopCoroutine("WaitFishSlot2");
    }
    /// <summary>
    /// The last fish slot. LetsCookFish sends a fifth fish to FishFull once slots 0 to 3 are
    /// flagged, so this slot only fills after the first three are in use.
    /// </summary>
    IEnumerator WaitFishSlot3()
    {
        FishSlot3txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        FishSlot3txt.text = "0";
        yield return new WaitForSeconds(1);
        FishSlot3txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitFishSlot3");
            FishSlot3txt.text = string.Empty;
            RawFishButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            RawFishButtons[3].SetActive(false);
            CookedFishButtons[3].SetActive(true);
            FishOnfireModels[3].SetActive(true);
        }
        StopCoroutine("WaitFishSlot3");
    }
    /// <summary>
    /// Water slot 0 counts 20 down to 0 like meat, taking 21 s, and on success turns the dirty
    /// button into a clean one. It mirrors the mission hook of fish slot 0, using the BoilWater key
    /// and BoilsomeWater.
    /// </summary>
    IEnumerator WaitWaterSlot0()
    {
        // Read once per run, before the first wait. PlayerPrefs.GetInt returns 0 when the key is
        // absent, which leads to the mission call on success.
        BoilWater = PlayerPrefs.GetInt("BoilWater");
        WaterSlot0txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot0txt.text = "0";
        yield return new WaitForSeconds(1);
        WaterSlot0txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot0");
            WaterSlot0txt.text = string.Empty;
            DirtyWaterButtons[0].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            DirtyWaterButtons[0].SetActive(false);
            CleanWaterButtons[0].SetActive(true);
            WaterOnfireModels[0].SetActive(true);
            // The mission call comes only from water slot 0. It needs an active object tagged
            // missioncanvas with CraftingMissions when the water finishes, 21 s after the run
            // began.
            if (BoilWater == 0)
            {
                MissionCanvas = GameObject.FindWithTag("missioncanvas");
                MissionCanvas.GetComponent<CraftingMissions>().BoilsomeWater();
            }
        }
        StopCoroutine("WaitWaterSlot0");
    }
    /// <summary>
    /// Water slot 1 countdown, with no mission hook. An unlit stop re-enables the dirty button's
    /// Button component, so the bottle responds to clicks again until the next light disables it.
    /// </summary>
    IEnumerator WaitWaterSlot1()
    {
        WaterSlot1txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot1txt.text = "0";
        yield return new WaitForSeconds(1);
        WaterSlot1txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot1");
            WaterSlot1txt.text = string.Empty;
            DirtyWaterButtons[1].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            DirtyWaterButtons[1].SetActive(false);
            CleanWaterButtons[1].SetActive(true);
            WaterOnfireModels[1].SetActive(true);
        }
        StopCoroutine("WaitWaterSlot1");
    }
    /// <summary>
    /// Worked case: water placed on a lit fire at t=0 reads 20 at once, 10 at t=10 and 0 at t=20.
    /// At t=21 the label empties, and if the fire is still lit, CleanWaterButtons[2] replaces the
    /// dirty one.
    /// </summary>
    IEnumerator WaitWaterSlot2()
    {
        WaterSlot2txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot2txt.text = "0";
        yield return new WaitForSeconds(1);
        WaterSlot2txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot2");
            WaterSlot2txt.text = string.Empty;
            DirtyWaterButtons[2].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            DirtyWaterButtons[2].SetActive(false);
            CleanWaterButtons[2].SetActive(true);
            WaterOnfireModels[2].SetActive(true);
        }
        StopCoroutine("WaitWaterSlot2");
    }
    /// <summary>
    /// The fourth and last water slot, with the same steps as slots 1 and 2. LetsCookWater only
    /// fills it after slots 0 to 2 are flagged.
    /// </summary>
    IEnumerator WaitWaterSlot3()
    {
        WaterSlot3txt.text = "20";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "19";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "18";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "17";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "16";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "15";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "14";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "13";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "12";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "11";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "10";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "9";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "8";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "7";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "6";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "5";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "4";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "3";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "2";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "1";
        yield return new WaitForSeconds(1);
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        WaterSlot3txt.text = "0";
        yield return new WaitForSeconds(1);
        WaterSlot3txt.text = string.Empty;
        if (!Firelit)
        {
            StopCoroutine("WaitWaterSlot3");
            WaterSlot3txt.text = string.Empty;
            DirtyWaterButtons[3].GetComponent<Button>().enabled = true;
            yield break;
        }
        if (Firelit)
        {
            DirtyWaterButtons[3].SetActive(false);
            CleanWaterButtons[3].SetActive(true);
            WaterOnfireModels[3].SetActive(true);
        }
        StopCoroutine("WaitWaterSlot3");
    }
    /// <summary>
    /// Called by IgniteFire. It starts a countdown for every slot whose flag is set, in meat, fish,
    /// water order, and disables that slot's raw or dirty button while the count runs. A flag stays
    /// set from placement until the item is taken, so every slot not showing its cooked button is
    /// restarted here from its full time; progress from an earlier light is not kept. A cooked
    /// item is left as it is until taken.
    /// </summary>
    public void FoodOnFireCheck()
    {
        if (MeatSlot0 && !CookedMeatButtons[0].activeSelf)
        {
            // These runs are started from an IEnumerator, not by name. The string-based
            // StopCoroutine calls at the end of LetsCookMeat therefore do not reach them; they end
            // through their own Firelit checks.
            StartCoroutine(WaitMeatSlot0());
            // Disabling the Button after StartCoroutine is safe: the countdown only sets its label
            // before its first wait and touches the Button no earlier than 1 s later.
            RawMeatButtons[0].GetComponent<Button>().enabled = false;
        }
        if (MeatSlot1 && !CookedMeatButtons[1].activeSelf)
        {
            StartCoroutine(WaitMeatSlot1());
            RawMeatButtons[1].GetComponent<Button>().enabled = false;
        }
        if (MeatSlot2 && !CookedMeatButtons[2].activeSelf)
        {
            StartCoroutine(WaitMeatSlot2());
            RawMeatButtons[2].GetComponent<Button>().enabled = false;
        }
        if (MeatSlot3 && !CookedMeatButtons[3].activeSelf)
        {
            StartCoroutine(WaitMeatSlot3());
            RawMeatButtons[3].GetComponent<Button>().enabled = false;
        }
        if (MeatSlot4 && !CookedMeatButtons[4].activeSelf)
        {
            StartCoroutine(WaitMeatSlot4());
            RawMeatButtons[4].GetComponent<Button>().enabled = false;
        }
        if (MeatSlot5 && !CookedMeatButtons[5].activeSelf)
        {
            StartCoroutine(WaitMeatSlot5());
            RawMeatButtons[5].GetComponent<Button>().enabled = false;
        }
        // Fish and water slots use the same test against their own cooked or clean button. A water
        // slot counts as done once CleanWaterButtons at its index is active.
        if (FishSlot0 && !CookedFishButtons[0].activeSelf)
        {
            StartCoroutine(WaitFishSlot0());
            RawFishButtons[0].GetComponent<Button>().enabled = false;
        }
        if (FishSlot1 && !CookedFishButtons[1].activeSelf)
        {
            StartCoroutine(WaitFishSlot1());
            RawFishButtons[1].GetComponent<Button>().enabled = false;
        }
        if (FishSlot2 && !CookedFishButtons[2].activeSelf)
        {
            StartCoroutine(WaitFishSlot2());
            RawFishButtons[2].GetComponent<Button>().enabled = false;
        }
        if (FishSlot3 && !CookedFishButtons[3].activeSelf)
        {
            StartCoroutine(WaitFishSlot3());
            RawFishButtons[3].GetComponent<Button>().enabled = false;
        }
        if (WaterSlot0 && !CleanWaterButtons[0].activeSelf)
        {
            StartCoroutine(WaitWaterSlot0());
            DirtyWaterButtons[0].GetComponent<Button>().enabled = false;
        }
        if (WaterSlot1 && !CleanWaterButtons[1].activeSelf)
        {
            StartCoroutine(WaitWaterSlot1());
            DirtyWaterButtons[1].GetComponent<Button>().enabled = false;
        }
        if (WaterSlot2 && !CleanWaterButtons[2].activeSelf)
        {
            StartCoroutine(WaitWaterSlot2());
            DirtyWaterButtons[2].GetComponent<Button>().enabled = false;
        }
        if (WaterSlot3 && !CleanWaterButtons[3].activeSelf)
        {
            StartCoroutine(WaitWaterSlot3());
            DirtyWaterButtons[3].GetComponent<Button>().enabled = false;
        }
    }
    /// <summary>
    /// Called from OnTriggerEnter for objects tagged Rawmeat. It takes the lowest unflagged slot
    /// from 0 to 5, flags it, and shows its raw button and model; if the fire is lit, it also
    /// disables the raw button and starts that slot's countdown by name. Example: slots 0 and 1 are
    /// flagged and the fire is lit, so slot 2 is filled and reads 20 straight away.
    /// </summary>
    public void LetsCookMeat()
    {
        if (!MeatSlot0)
        {
            MeatSlot0 = true;
            RawMeatButtons[0].SetActive(true);
            MeatOnfireModels[0].SetActive(true);
            if (Firelit && MeatSlot0)
            {
                RawMeatButtons[0].GetComponent<Button>().enabled = false;
                // Started by name, unlike in FoodOnFireCheck, so this run is one of those that the
                // name-based StopCoroutine calls below can match.
                StartCoroutine("WaitMeatSlot0");
            }
        }
        else if (!MeatSlot1)
        {
            MeatSlot1 = true;
            RawMeatButtons[1].SetActive(true);
            MeatOnfireModels[1].SetActive(true);
            if (Firelit)
            {
                RawMeatButtons[1].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMeatSlot1");
            }
        }
        else if (!MeatSlot2)
        {
            MeatSlot2 = true;
            RawMeatButtons[2].SetActive(true);
            MeatOnfireModels[2].SetActive(true);
            if (Firelit)
            {
                RawMeatButtons[2].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMeatSlot2");
            }
        }
        else if (!MeatSlot3)
        {
            MeatSlot3 = true;
            RawMeatButtons[3].SetActive(true);
            MeatOnfireModels[3].SetActive(true);
            if (Firelit)
            {
                RawMeatButtons[3].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMeatSlot3");
            }
        }
        else if (!MeatSlot4)
        {
            MeatSlot4 = true;
            RawMeatButtons[4].SetActive(true);
            MeatOnfireModels[4].SetActive(true);
            if (Firelit)
            {
                RawMeatButtons[4].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMeatSlot4");
            }
        }
        else if (!MeatSlot5)
        {
            MeatSlot5 = true;
            RawMeatButtons[5].SetActive(true);
            MeatOnfireModels[5].SetActive(true);
            if (Firelit)
            {
                RawMeatButtons[5].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitMeatSlot5");
            }
        }
        else
        {
            //no free slot, so the meat goes back into the inventory
            MeatFull();
        }
        // Runs only when the fire is out. Each call ends meat countdowns that were started by
        // name, such as those LetsCookMeat began while the fire was lit, and leaves runs begun by
        // FoodOnFireCheck alone.
        if (!Firelit)
        {
            StopCoroutine("WaitMeatSlot0");
            StopCoroutine("WaitMeatSlot1");
            StopCoroutine("WaitMeatSlot2");
            StopCoroutine("WaitMeatSlot3");
            StopCoroutine("WaitMeatSlot4");
            StopCoroutine("WaitMeatSlot5");
        }
    }

    /// <summary>
    /// Hands back a new raw meat when all six meat slots are flagged. The dropped object is already
    /// under bin and is not reused; the returned item is a fresh rMeat instance, passed through the
    /// UltimateInventoryPro reference cached in Start.
    /// </summary>
    public void MeatFull()
    {
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rMeat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }

    /// <summary>
    /// Returns the raw meat in slot 0. It hides the raw button and model, clears the flag and gives
    /// a new rMeat, after looking up the inventory again by tag. Clearing the flag frees slot 0 for
    /// the next LetsCookMeat and stops FoodOnFireCheck from restarting it.
    /// </summary>
    public void GiveRawMeat0()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawMeatButtons[0].SetActive(false);
        MeatOnfireModels[0].SetActive(false);
        MeatSlot0 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rMeat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Collects cooked meat from slot 0. It hides the cooked button, clears the flag, gives a new
    /// Meat and hides the model. Hiding the cooked button matters for reuse: FoodOnFireCheck skips
    /// any slot whose cooked button is active, so the next piece placed here would otherwise not be
    /// restarted on a later light.
    /// </summary>
    public void TakeMeat0()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedMeatButtons[0].SetActive(false);
        MeatSlot0 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Meat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

        CookedMeatButtons[0].SetActive(false);
        MeatOnfireModels[0].SetActive(false);

    }

    /// <summary>
    /// Slot 1 version of GiveRawMeat0. Example: raw meat sits in slots 0 to 2. Handing back slot 1
    /// frees it, and because slots are searched from 0, the next LetsCookMeat fills slot 1 again
    /// before slot 3.
    /// </summary>
    public void GiveRawMeat1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawMeatButtons[1].SetActive(false);
        MeatOnfireModels[1].SetActive(false);
        MeatSlot1 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rMeat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 1 version of TakeMeat0. The flag, the cooked button and the model are all reset, so
    /// slot 1 is empty by every test that LetsCookMeat and FoodOnFireCheck apply.
    /// </summary>
    public void TakeMeat1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedMeatButtons[1].SetActive(false);
        MeatSlot1 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Meat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedMeatButtons[1].SetActive(false);
        MeatOnfireModels[1].SetActive(false);
    }

    /// <summary>
    /// Slot 2 raw hand-back. It stops no countdown. While one runs, the starter has disabled the
    /// Button component on RawMeatButtons[2], and a disabled Button does not respond to clicks.
    /// </summary>
    public void GiveRawMeat2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawMeatButtons[2].SetActive(false);
        MeatOnfireModels[2].SetActive(false);
        MeatSlot2 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rMeat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 2 cooked pickup. Clearing the flag, giving the item and hiding the model all happen in
    /// one call on the main thread, so no countdown or FoodOnFireCheck can see the slot half
    /// cleared.
    /// </summary>
    public void TakeMeat2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedMeatButtons[2].SetActive(false);
        MeatSlot2 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Meat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedMeatButtons[2].SetActive(false);
        MeatOnfireModels[2].SetActive(false);
    }

    /// <summary>
    /// Slot 3 raw hand-back, with the same steps as the other GiveRawMeat methods on index 3 of
    /// RawMeatButtons and MeatOnfireModels.
    /// </summary>
    public void GiveRawMeat3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawMeatButtons[3].SetActive(false);
        MeatOnfireModels[3].SetActive(false);
        MeatSlot3 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rMeat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 3 cooked pickup. It gives a Meat instance, the cooked prefab, whereas GiveRawMeat3
    /// gives rMeat.
    /// </summary>
    public void TakeMeat3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedMeatButtons[3].SetActive(false);
        MeatSlot3 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Meat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedMeatButtons[3].SetActive(false);
        MeatOnfireModels[3].SetActive(false);
    }

    /// <summary>
    /// Slot 4 raw hand-back. It re-finds the inventory by tag first, so it still works if the
    /// cached reference from Start was never set.
    /// </summary>
    public void GiveRawMeat4()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawMeatButtons[4].SetActive(false);
        MeatOnfireModels[4].SetActive(false);
        MeatSlot4 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rMeat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 4 cooked pickup. After it, MeatSlot4 is false and CookedMeatButtons[4] is hidden, which
    /// is the state LetsCookMeat expects for a free slot.
    /// </summary>
    public void TakeMeat4()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedMeatButtons[4].SetActive(false);
        MeatSlot4 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Meat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedMeatButtons[4].SetActive(false);
        MeatOnfireModels[4].SetActive(false);
    }

    /// <summary>
    /// Slot 5 raw hand-back. Freeing the last slot means the next raw meat is placed rather than
    /// sent back through MeatFull.
    /// </summary>
    public void GiveRawMeat5()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawMeatButtons[5].SetActive(false);
        MeatOnfireModels[5].SetActive(false);
        MeatSlot5 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rMeat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 5 cooked pickup, with the same steps as the other TakeMeat methods on index 5.
    /// </summary>
    public void TakeMeat5()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedMeatButtons[5].SetActive(false);
        MeatSlot5 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Meat);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedMeatButtons[5].SetActive(false);
        MeatOnfireModels[5].SetActive(false);
    }
    /// <summary>
    /// Fish counterpart of LetsCookMeat, for objects tagged RawFish. It fills the lowest free of
    /// four slots, starts that slot's countdown by name only when the fire is lit, and calls
    /// FishFull when all four are flagged. It has no closing StopCoroutine block.
    /// </summary>
    public void LetsCookFish()
    {
        if (!FishSlot0)
        {
            FishSlot0 = true;
            RawFishButtons[0].SetActive(true);
            FishOnfireModels[0].SetActive(true);
            if (Firelit)
            {
                RawFishButtons[0].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitFishSlot0");
            }
        }
        else if (!FishSlot1)
        {
            FishSlot1 = true;
            RawFishButtons[1].SetActive(true);
            FishOnfireModels[1].SetActive(true);
            if (Firelit)
            {
                RawFishButtons[1].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitFishSlot1");
            }
        }
        else if (!FishSlot2)
        {
            FishSlot2 = true;
            RawFishButtons[2].SetActive(true);
            FishOnfireModels[2].SetActive(true);
            if (Firelit)
            {
                RawFishButtons[2].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitFishSlot2");
            }
        }
        else if (!FishSlot3)
        {
            FishSlot3 = true;
            RawFishButtons[3].SetActive(true);
            FishOnfireModels[3].SetActive(true);
            if (Firelit)
            {
                RawFishButtons[3].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitFishSlot3");
            }
        }
        else
        {
            //no free slot, so the fish goes back into the inventory
            FishFull();
        }
    }

    /// <summary>
    /// Gives back a new rFish when no fish slot is free, using the inventory reference cached in
    /// Start.
    /// </summary>
    public void FishFull()
    {
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rFish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }

    /// <summary>
    /// Returns the raw fish in slot 0 and frees the slot, so it is skipped by FoodOnFireCheck and
    /// filled first by the next LetsCookFish.
    /// </summary>
    public void GiveRawFish0()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawFishButtons[0].SetActive(false);
        FishOnfireModels[0].SetActive(false);
        FishSlot0 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rFish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Collects cooked fish from slot 0 and gives a Fish instance. Any mission call already
    /// happened when the countdown finished, so taking the fish has no mission effect.
    /// </summary>
    public void TakeFish0()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedFishButtons[0].SetActive(false);
        FishSlot0 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Fish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedFishButtons[0].SetActive(false);
        FishOnfireModels[0].SetActive(false);
    }

    /// <summary>
    /// Slot 1 raw fish hand-back, with the same steps as GiveRawFish0 on index 1.
    /// </summary>
    public void GiveRawFish1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawFishButtons[1].SetActive(false);
        FishOnfireModels[1].SetActive(false);
        FishSlot1 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rFish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 1 cooked fish pickup. Hiding the cooked button lets FoodOnFireCheck restart the next
    /// fish placed here.
    /// </summary>
    public void TakeFish1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedFishButtons[1].SetActive(false);
        FishSlot1 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Fish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedFishButtons[1].SetActive(false);
        FishOnfireModels[1].SetActive(false);
    }

    /// <summary>
    /// Slot 2 raw fish hand-back, re-finding the inventory by tag before giving rFish.
    /// </summary>
    public void GiveRawFish2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawFishButtons[2].SetActive(false);
        FishOnfireModels[2].SetActive(false);
        FishSlot2 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rFish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 2 cooked fish pickup, with the same steps as TakeFish0 on index 2.
    /// </summary>
    public void TakeFish2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedFishButtons[2].SetActive(false);
        FishSlot2 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Fish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedFishButtons[2].SetActive(false);
        FishOnfireModels[2].SetActive(false);
    }

    /// <summary>
    /// Slot 3 raw fish hand-back. Freeing the last fish slot means the next fish is placed rather
    /// than sent to FishFull.
    /// </summary>
    public void GiveRawFish3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        RawFishButtons[3].SetActive(false);
        FishOnfireModels[3].SetActive(false);
        FishSlot3 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(rFish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 3 cooked fish pickup, with the same steps as the other TakeFish methods on index 3.
    /// </summary>
    public void TakeFish3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CookedFishButtons[3].SetActive(false);
        FishSlot3 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Fish);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CookedFishButtons[3].SetActive(false);
        FishOnfireModels[3].SetActive(false);
    }
    /// <summary>
    /// Water counterpart for objects tagged Dirtybtl. It fills the lowest of four water slots. The
    /// dirty button stands for the uncooked state and the clean button for the finished one, and
    /// FoodOnFireCheck tests the clean button.
    /// </summary>
    public void LetsCookWater()
    {
        if (!WaterSlot0)
        {
            WaterSlot0 = true;
            DirtyWaterButtons[0].SetActive(true);
            WaterOnfireModels[0].SetActive(true);
            if (Firelit)
            {
                DirtyWaterButtons[0].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitWaterSlot0");
            }
        }
        else if (!WaterSlot1)
        {
            WaterSlot1 = true;
            DirtyWaterButtons[1].SetActive(true);
            WaterOnfireModels[1].SetActive(true);
            if (Firelit)
            {
                DirtyWaterButtons[1].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitWaterSlot1");
            }
        }
        else if (!WaterSlot2)
        {
            WaterSlot2 = true;
            DirtyWaterButtons[2].SetActive(true);
            WaterOnfireModels[2].SetActive(true);
            if (Firelit)
            {
                DirtyWaterButtons[2].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitWaterSlot2");
            }
        }
        else if (!WaterSlot3)
        {
            WaterSlot3 = true;
            DirtyWaterButtons[3].SetActive(true);
            WaterOnfireModels[3].SetActive(true);
            if (Firelit)
            {
                DirtyWaterButtons[3].GetComponent<Button>().enabled = false;
                StartCoroutine("WaitWaterSlot3");
            }
        }
        else
        {
            //no free slot, so the water goes back into the inventory
            WaterFull();
        }
    }

    /// <summary>
    /// Gives back a new dWater when all four water slots are flagged, using the inventory reference
    /// cached in Start.
    /// </summary>
    public void WaterFull()
    {
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(dWater);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }

    /// <summary>
    /// Returns the dirty water in slot 0, clears its flag and hides its button and model.
    /// </summary>
    public void GiveDirtyWater0()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        DirtyWaterButtons[0].SetActive(false);
        WaterOnfireModels[0].SetActive(false);
        WaterSlot0 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(dWater);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Collects clean water from slot 0 and gives a Water instance. Hiding the clean button lets
    /// the slot be restarted on a later light.
    /// </summary>
    public void TakeCleanWater0()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CleanWaterButtons[0].SetActive(false);
        WaterSlot0 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Water);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CleanWaterButtons[0].SetActive(false);
        WaterOnfireModels[0].SetActive(false);
    }

    /// <summary>
    /// Slot 1 dirty water hand-back, with the same steps as GiveDirtyWater0 on index 1.
    /// </summary>
    public void GiveDirtyWater1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        DirtyWaterButtons[1].SetActive(false);
        WaterOnfireModels[1].SetActive(false);
        WaterSlot1 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(dWater);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 1 clean water pickup, with the same steps as TakeCleanWater0 on index 1.
    /// </summary>
    public void TakeCleanWater1()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CleanWaterButtons[1].SetActive(false);
        WaterSlot1 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Water);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CleanWaterButtons[1].SetActive(false);
        WaterOnfireModels[1].SetActive(false);
    }

    /// <summary>
    /// Slot 2 dirty water hand-back, re-finding the inventory by tag before giving dWater.
    /// </summary>
    public void GiveDirtyWater2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        DirtyWaterButtons[2].SetActive(false);
        WaterOnfireModels[2].SetActive(false);
        WaterSlot2 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(dWater);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 2 clean water pickup. After it, WaterSlot2 is false, so LetsCookWater can fill the slot
    /// again.
    /// </summary>
    public void TakeCleanWater2()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CleanWaterButtons[2].SetActive(false);
        WaterSlot2 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Water);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CleanWaterButtons[2].SetActive(false);
        WaterOnfireModels[2].SetActive(false);
    }

    /// <summary>
    /// Slot 3 dirty water hand-back. Freeing the last water slot means the next bottle is placed
    /// rather than sent to WaterFull.
    /// </summary>
    public void GiveDirtyWater3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        DirtyWaterButtons[3].SetActive(false);
        WaterOnfireModels[3].SetActive(false);
        WaterSlot3 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(dWater);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
    /// <summary>
    /// Slot 3 clean water pickup, with the same steps as the other TakeCleanWater methods on index
    /// 3.
    /// </summary>
    public void TakeCleanWater3()
    {
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
        CleanWaterButtons[3].SetActive(false);
        WaterSlot3 = false;
        //add it to the inventory
        GameObject itemPickedUp = Instantiate(Water);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CleanWaterButtons[3].SetActive(false);
        WaterOnfireModels[3].SetActive(false);
    }

    /// <summary>
    /// Shows only the open button. Nothing here checks whether the player is inside the trigger,
    /// unlike the Player branch of OnTriggerEnter.
    /// </summary>
    public void showopenbtn()
    {
        openbtn.SetActive(true);
    }

    /// <summary>
    /// Shows the panel and hides the open button, so only one of the two is visible at a time;
    /// CloseFireInv swaps them back.
    /// </summary>
    public void OpenFireInv()
    {
        
        CampfireIvnentoryPanel.SetActive(true);
        openbtn.SetActive(false);
    }

    /// <summary>
    /// Destroys every item object parked under bin, then hides the panel and shows the open button
    /// again.
    /// </summary>
    public void CloseFireInv()
    {
        // Destroy takes effect at the end of the frame, so the children stay in bin.transform
        // while this loop walks it.
        foreach (Transform child in bin.transform)
        {
            Destroy(child.gameObject);
        }
        CampfireIvnentoryPanel.SetActive(false);
        openbtn.SetActive(true);
    }

    /// <summary>
    /// Collects the charcoal of log 0. It hides the burnt model, adds five Charcoal instances,
    /// refreshes the UI once and hides the button. At five per log, a full eight-log burn yields up
    /// to 40 charcoal.
    /// </summary>
    public void TakeCharCoal0()
    {
        BurntLogs[0].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        // Five separate PickupItem calls, one per instance. UpdateInventoryUI follows once after
        // the last of them.
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[0].SetActive(false);
    }

    /// <summary>
    /// Charcoal from log 1, available 100 s into an unbroken burn. It uses the same five-piece
    /// hand-out as TakeCharCoal0.
    /// </summary>
    public void TakeCharCoal1()
    {
        BurntLogs[1].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[1].SetActive(false);
    }

    /// <summary>
    /// Charcoal from log 2, available at 150 s of burn, with the same steps on index 2.
    /// </summary>
    public void TakeCharCoal2()
    {
        BurntLogs[2].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[2].SetActive(false);
    }

    /// <summary>
    /// Charcoal from log 3, available at 200 s of burn, with the same steps on index 3.
    /// </summary>
    public void TakeCharCoal3()
    {
        BurntLogs[3].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[3].SetActive(false);
    }

    /// <summary>
    /// Charcoal from log 4, available at 250 s of burn, with the same steps on index 4.
    /// </summary>
    public void TakeCharCoal4()
    {
        BurntLogs[4].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[4].SetActive(false);
    }

    /// <summary>
    /// Charcoal from log 5, available at 300 s of burn, with the same steps on index 5.
    /// </summary>
    public void TakeCharCoal5()
    {
        BurntLogs[5].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[5].SetActive(false);
    }

    /// <summary>
    /// Charcoal from log 6, available at 350 s of burn, with the same steps on index 6.
    /// </summary>
    public void TakeCharCoal6()
    {
        BurntLogs[6].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[6].SetActive(false);
    }

    /// <summary>
    /// Charcoal from log 7, which becomes available at 400 s when the wood runs out, with the same
    /// steps on index 7.
    /// </summary>
    public void TakeCharCoal7()
    {
        BurntLogs[7].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[7].SetActive(false);
    }

    /// <summary>
    /// Works on index 8 of BurntLogs and CharcoalButtons, so both arrays need at least nine entries
    /// when this is called.
    /// </summary>
    public void TakeCharCoal8()
    {
        BurntLogs[8].SetActive(false);
        GameObject itemPickedUp = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp);

        GameObject itemPickedUp1 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp1);

        GameObject itemPickedUp2 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp2);

        GameObject itemPickedUp3 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp3);

        GameObject itemPickedUp4 = Instantiate(Charcoal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(itemPickedUp4);

        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
        CharcoalButtons[8].SetActive(false);
    }

    /// <summary>
    /// Each tagged item is moved under bin before its handler runs. The dropped object therefore
    /// leaves its old parent and is destroyed on the next CloseFireInv, whether the handler used it
    /// or handed a replacement back. The tests are separate ifs, but an object has one tag, so at
    /// most one of them matches.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Rawmeat")
        {
            other.transform.parent = bin.transform;
            LetsCookMeat();
        }
        if (other.tag == "RawFish")
        {
            other.transform.parent = bin.transform;
            LetsCookFish();
        }
        if (other.tag == "Dirtybtl")
        {
            other.transform.parent = bin.transform;
            LetsCookWater();
        }
        if (other.tag == "logs")
        {
            other.transform.parent = bin.transform;
            AddFireWood();
        }
        // The player entering only shows the open button; the panel waits for OpenFireInv.
        if (other.tag == "Player")
        {
            openbtn.SetActive(true);
        }
    }
    /// <summary>
    /// Leaving hides both the open button and the panel. It neither clears bin nor stops anything,
    /// so the fire and all countdowns keep running.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            openbtn.SetActive(false);
            CampfireIvnentoryPanel.SetActive(false);
        }
    }
}
