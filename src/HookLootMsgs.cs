/*
 * Shows pickup notification panels: each Show method activates one panel, plays its MessageSlideIn
 * clip and starts a coroutine that later plays Messsageslideout and deactivates it. The thirteen
 * resource panels share one coroutine, StopMsgs, which acts on all thirteen at once and also
 * writes noname into the interaction text found in Start. The eleven chest, weapon and crate
 * panels each have their own coroutine that touches only that panel and keeps it on screen longer.
 * PickupLeaf reaches this component through the object tagged HookPickups.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class HookLootMsgs : MonoBehaviour
{
    /// <summary>
    /// First group of thirteen panels, planksmsg through animalfatmsg, all handled by StopMsgs;
    /// every one must be assigned and carry an Animation component, because StopMsgs touches all of
    /// them whichever one was shown.
    /// </summary>
    public GameObject planksmsg;

    public GameObject logsmsg;

    public GameObject bottlesmsg;

    public GameObject metalsmsg;

    public GameObject applesmsg;

    public GameObject bannanamsg;

    public GameObject fuelsmsg;

    public GameObject glassbottlesmsg;

    public GameObject barrelmsg;

    public GameObject leafmsg;

    public GameObject bamboomsg;

    public GameObject clothmsg;

    public GameObject animalfatmsg;

    /// <summary>
    /// From here to ammocratemsg are eleven panels that each have their own hide coroutine, so
    /// showing one of them never cuts another short.
    /// </summary>
    public GameObject treasurechestmsg;

    public GameObject coinpotmsg;

    public GameObject shotgunmsg;

    public GameObject assaultriflemsg;

    public GameObject smgmsg;

    public GameObject crossbowmsg;

    public GameObject c4cratemsg;

    public GameObject grenadecratemsg;

    public GameObject bottlebombcratemsg;

    public GameObject medicalcratemsg;

    public GameObject ammocratemsg;

    /// <summary>
    /// Found by object name in Start and written only by StopMsgs.
    /// </summary>
    private Text msgText;

    /// <summary>
    /// Text written into msgText each time a resource message starts; the field is public, so a
    /// value set in the Inspector replaces this initializer.
    /// </summary>
    public string noname = string.Empty;

    private void Start()
    {
        // Needs an active object named MsgTextInteract with a Text component when Start runs;
        // GameObject.Find skips inactive objects, and if nothing is found this line throws.
        msgText = GameObject.Find("MsgTextInteract").GetComponent<Text>();
    }

    /// <summary>
    /// Each resource Show method follows the same three steps: activate, play MessageSlideIn, start
    /// a new StopMsgs; calling it twice starts two coroutines.
    /// </summary>
    public void Showplanksmsg()
    {
        planksmsg.SetActive(true);
        planksmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showlogsmsg()
    {
        logsmsg.SetActive(true);
        logsmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showbottlesmsg()
    {
        bottlesmsg.SetActive(true);
        bottlesmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showmetalsmsg()
    {
        metalsmsg.SetActive(true);
        metalsmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showapplesmsg()
    {
        applesmsg.SetActive(true);
        applesmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showbannanamsg()
    {
        bannanamsg.SetActive(true);
        bannanamsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showfuelsmsg()
    {
        fuelsmsg.SetActive(true);
        fuelsmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showglassbottlesmsg()
    {
        glassbottlesmsg.SetActive(true);
        glassbottlesmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showbarrelmsg()
    {
        barrelmsg.SetActive(true);
        barrelmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showleafmsg()
    {
        leafmsg.SetActive(true);
        leafmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showbamboomsg()
    {
        bamboomsg.SetActive(true);
        bamboomsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showclothmsg()
    {
        clothmsg.SetActive(true);
        clothmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    public void Showanimalfatmsg()
    {
        animalfatmsg.SetActive(true);
        animalfatmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgs());
    }

    /// <summary>
    /// Timeline from the call: msgText is set at 0 s, all thirteen panels slide out at 3 s and are
    /// deactivated at 5 s. Because it acts on every resource panel, the earliest pending StopMsgs
    /// decides when any of them leaves; for example, planks shown at 0 s and bamboo shown at 2 s
    /// both slide out at 3 s.
    /// </summary>
    private IEnumerator StopMsgs()
    {
        msgText.text = noname;
        // Three seconds of full visibility before the slide-out.
        yield return new WaitForSeconds(3f);
        planksmsg.GetComponent<Animation>().Play("Messsageslideout");
        logsmsg.GetComponent<Animation>().Play("Messsageslideout");
        bottlesmsg.GetComponent<Animation>().Play("Messsageslideout");
        metalsmsg.GetComponent<Animation>().Play("Messsageslideout");
        applesmsg.GetComponent<Animation>().Play("Messsageslideout");
        bannanamsg.GetComponent<Animation>().Play("Messsageslideout");
        fuelsmsg.GetComponent<Animation>().Play("Messsageslideout");
        glassbottlesmsg.GetComponent<Animation>().Play("Messsageslideout");
        barrelmsg.GetComponent<Animation>().Play("Messsageslideout");
        leafmsg.GetComponent<Animation>().Play("Messsageslideout");
        clothmsg.GetComponent<Animation>().Play("Messsageslideout");
        animalfatmsg.GetComponent<Animation>().Play("Messsageslideout");
        bamboomsg.GetComponent<Animation>().Play("Messsageslideout");
        // Two seconds for the slide-out clip before deactivation; a longer clip would be cut off
        // by SetActive(false).
        yield return new WaitForSeconds(2f);
        // Deactivating all thirteen also hides any resource panel shown after this coroutine
        // started.
        planksmsg.SetActive(false);
        logsmsg.SetActive(false);
        bottlesmsg.SetActive(false);
        metalsmsg.SetActive(false);
        applesmsg.SetActive(false);
        bannanamsg.SetActive(false);
        fuelsmsg.SetActive(false);
        glassbottlesmsg.SetActive(false);
        barrelmsg.SetActive(false);
        leafmsg.SetActive(false);
        clothmsg.SetActive(false);
        animalfatmsg.SetActive(false);
        bamboomsg.SetActive(false);
        StopCoroutine(StopMsgs());
    }

    /// <summary>
    /// The chest, weapon and crate Show methods each start their own coroutine instead of StopMsgs,
    /// so they leave msgText and the resource panels alone.
    /// </summary>
    public void Showtreasurechestmsg()
    {
        treasurechestmsg.SetActive(true);
        treasurechestmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgsTreasure());
    }

    public void Showcoinpotmsg()
    {
        coinpotmsg.SetActive(true);
        coinpotmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgsCoinpot());
    }

    public void Showshotgunmsg()
    {
        shotgunmsg.SetActive(true);
        shotgunmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgsShotgun());
    }

    public void Showassaultriflemsg()
    {
        assaultriflemsg.SetActive(true);
        assaultriflemsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgsassaultrifle());
    }

    public void Showsmgmsg()
    {
        smgmsg.SetActive(true);
        smgmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgsmg());
    }

    public void Showcrossbowmsg()
    {
        crossbowmsg.SetActive(true);
        crossbowmsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgcrossbow());
    }

    public void Showc4cratemsg()
    {
        c4cratemsg.SetActive(true);
        c4cratemsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgc4crate());
    }

    public void Showgrenadecratemsg()
    {
        grenadecratemsg.SetActive(true);
        grenadecratemsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsggrenade());
    }

    public void Showbottlebombcratemsg()
    {
        bottlebombcratemsg.SetActive(true);
        bottlebombcratemsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgbottlebomb());
    }

    public void Showmedicalcratemsg()
    {
        medicalcratemsg.SetActive(true);
        medicalcratemsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgmedical());
    }

    public void Showammocratemsg()
    {
        ammocratemsg.SetActive(true);
        ammocratemsg.GetComponent<Animation>().Play("MessageSlideIn");
        StartCoroutine(StopMsgammo());
    }

    /// <summary>
    /// Per-panel timeline: slide out at 3 s, deactivate at 7 s, giving the clip four seconds
    /// instead of the two that StopMsgs allows. The ten coroutines below repeat this pattern for
    /// their own panels.
    /// </summary>
    private IEnumerator StopMsgsTreasure()
    {
        yield return new WaitForSeconds(3f);
        treasurechestmsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        treasurechestmsg.SetActive(false);
        StopCoroutine(StopMsgsTreasure());
    }

    private IEnumerator StopMsgsCoinpot()
    {
        yield return new WaitForSeconds(3f);
        coinpotmsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        coinpotmsg.SetActive(false);
        StopCoroutine(StopMsgsCoinpot());
    }

    private IEnumerator StopMsgsShotgun()
    {
        yield return new WaitForSeconds(3f);
        shotgunmsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        shotgunmsg.SetActive(false);
        StopCoroutine(StopMsgsShotgun());
    }

    private IEnumerator StopMsgsassaultrifle()
    {
        yield return new WaitForSeconds(3f);
        assaultriflemsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        assaultriflemsg.SetActive(false);
        StopCoroutine(StopMsgsassaultrifle());
    }

    private IEnumerator StopMsgsmg()
    {
        yield return new WaitForSeconds(3f);
        smgmsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        smgmsg.SetActive(false);
        StopCoroutine(StopMsgsmg());
    }

    private IEnumerator StopMsgcrossbow()
    {
        yield return new WaitForSeconds(3f);
        crossbowmsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        crossbowmsg.SetActive(false);
        StopCoroutine(StopMsgcrossbow());
    }

    private IEnumerator StopMsgc4crate()
    {
        yield return new WaitForSeconds(3f);
        c4cratemsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        c4cratemsg.SetActive(false);
        StopCoroutine(StopMsgc4crate());
    }

    private IEnumerator StopMsggrenade()
    {
        yield return new WaitForSeconds(3f);
        grenadecratemsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        grenadecratemsg.SetActive(false);
        StopCoroutine(StopMsggrenade());
    }

    private IEnumerator StopMsgbottlebomb()
    {
        yield return new WaitForSeconds(3f);
        bottlebombcratemsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        bottlebombcratemsg.SetActive(false);
        StopCoroutine(StopMsgbottlebomb());
    }

    private IEnumerator StopMsgmedical()
    {
        yield return new WaitForSeconds(3f);
        medicalcratemsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        medicalcratemsg.SetActive(false);
        StopCoroutine(StopMsgmedical());
    }

    /// <summary>
    /// Last of the per-panel coroutines; like the others, calling Showammocratemsg again within 7 s
    /// starts another copy, and the earlier copy still deactivates the panel on its own schedule.
    /// </summary>
    private IEnumerator StopMsgammo()
    {
        yield return new WaitForSeconds(3f);
        ammocratemsg.GetComponent<Animation>().Play("Messsageslideout");
        yield return new WaitForSeconds(4f);
        ammocratemsg.SetActive(false);
        StopCoroutine(StopMsgammo());
    }
}
