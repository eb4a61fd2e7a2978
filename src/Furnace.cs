/*
 * Runs a wood-fired smelting furnace whose state is driven mostly from Update each frame. Logs
 * come in through OnTriggerEnter or addtoFurnace and add 200 fuel each to FireWoodLit. Once five
 * logs are in and the furnace is sparked, FireWoodLit burns down by one unit per second. Update
 * then reads the rounded percentage text back to recount WoodInFurnace, and it briefly shows a
 * charcoal spawner at each step of 200. Ore added through addMetalOre or addSulfurOre burns down
 * its own timer only while the furnace is lit. The remaining public methods drive the UI panels,
 * the texts and the door animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Furnace : MonoBehaviour
{
    private GameObject bin;

    [TextArea]
    public string MyTextArea;
    public bool insideTrigger;

    public bool bdrill;

    public bool fuel;

    public bool furnacelit;

    /// <summary>
    /// True while the furnace burns; Update then drains FireWoodLit and sets furnacelit.
    /// SparkFurnace sets it and PutoutFurnace clears it.
    /// </summary>
    public bool Turnofffunace;

    public bool LogsFull;

    [Space(10)][TextArea] public string Info;

    /// <summary>
    /// Logs loaded, from 0 to 5. Update also rewrites it from FireWoodLitText, so it follows the
    /// remaining fuel as the fuel burns.
    /// </summary>
    public int WoodInFurnace;

    public int WoodPile;

    /// <summary>
    /// Fuel level at 200 per log, shown as a rounded percentage, so five logs read 1000%.
    /// </summary>
    public float FireWoodLit;

    [Space(10)]

    public Text FireWoodLitText;
    public Text Logstxt;
    public Text WoodPiletxt;
    public Text BioFueltxt;
    public Text BowDrilltxt;


    [Space(10)]
    public GameObject Smeltfurnace;
    public GameObject coalslit;
    public GameObject wood;
    [TextArea] [Space(10)]
    public string MyTextArea3;
    public GameObject woodsound;
    public GameObject fuelsound;

    [Header("Charcoal Spawner Postion")]
    [Space(10)]
    public GameObject CharcoalSpawn;
    public bool charcoalready;

    [Header("Spark Furnace")]
    [Space(10)]
    public string ShowInfo;
    public string Hidenfo;
    private Text msgText;

    [Header("Furnace Information Panels")]
    [Space(10)]
    public GameObject FurnaceInfo;
    public GameObject FuelInfo;
    public GameObject OreInfo;
    public GameObject FurnaceCanvas;

    [Header("Open Close Furnace Door Anims and Sound and activate buttons")]
    [Space(10)]
    public GameObject Blacksmith;
    public GameObject furnacedooropen;
    public GameObject furnacedoorclose;
    public GameObject openbtn;
    public GameObject closebtn;
    public bool gateopen;

    [Header("Smelting Spawners and Timers")]
    [Space(10)]
    public GameObject RockSound;
    public GameObject MetalSpawn;
    public GameObject SulfurSpawn;
    /// <summary>
    /// Metal ore count. metaloreLit is its burn timer in seconds, which gains 30 with each
    /// addMetalOre call.
    /// </summary>
    public int metalore;
    public int sulfurore;
    public bool metalOre;
    public bool sulfurOre;
    public Text MetalOretxt;
    public Text Sulfurtxt;
    public Text MetalOreTimertxt;
    public Text SulfurTimertxt;
    public float metaloreLit;
    public float sulfuroreLit;
    void Start()
    {
        // With no parent, the canvas is a scene root and no longer follows the furnace's
        // transform.
        FurnaceCanvas.transform.parent = null;
        FireWoodLitText.text = Mathf.Round(FireWoodLit) + "%";
        // Start needs an active object named MsgText that carries a Text component.
        msgText = GameObject.Find("MsgText").GetComponent<Text>();
        bin = GameObject.FindWithTag("DeadAnimals");
    }

    // Update is called once per frame
    void Update()
    {
        // Holding the bow drill acts as an automatic spark: once five logs are loaded, the furnace
        // lights without any SparkFurnace call.
        if (WoodInFurnace == 5 && bdrill)
        {
            Turnofffunace = true;
        }

        // An empty furnace always goes out. Because Turnofffunace is cleared here, the burn branch
        // below is skipped this frame.
        if (WoodInFurnace == 0)
        {
            furnacelit = false;
            Turnofffunace = false;
        }

        if (WoodInFurnace == 5)
        {
            Smeltfurnace.GetComponent<FurnaceSparkTrigger>().enabled = true;
        }

        // While burning, FireWoodLit drops one unit per second of game time. A full load of 1000
        // lasts about 1000 seconds, or 200 seconds per log.
        if (Turnofffunace == true)
        {

            furnacelit = true;
            coalslit.SetActive(true);
            FireWoodLit -= Time.deltaTime;
            FireWoodLitText.text = Mathf.Round(FireWoodLit) + "%";
            wood.SetActive(false);
            checkfuel();
        }
        else if ((WoodInFurnace == 5) && Turnofffunace == false)
        {
            furnacelit = false;
            coalslit.SetActive(false);
            FireWoodLitText.text = Mathf.Round(FireWoodLit) + "%";
            wood.SetActive(true);
        }

        if (WoodInFurnace == 0)
        {
            LogsFull = false;
            Logstxt.text = ("0/5");
        }
        if (WoodInFurnace == 1)
        {
            LogsFull = false;
            Logstxt.text = ("1/5");
        }
        if (WoodInFurnace == 2)
        {
            Logstxt.text = ("2/5");
        }
        if (WoodInFurnace == 3)
        {
            LogsFull = false;
            Logstxt.text = ("3/5");
        }
        if (WoodInFurnace == 4)
        {
            LogsFull = false;
            Logstxt.text = ("4/5");
        }

        if (WoodInFurnace == 5)
        {
            LogsFull = true;
            Logstxt.text = ("5/5");
        }

        if (!bdrill)
        {
            BowDrilltxt.text = ("0/1");
        }
        if (bdrill)
        {
            BowDrilltxt.text = ("1/1");
        }

        // The rounded fuel text is mapped back to a log count. For example, FireWoodLit 612.4
        // shows 612%, matches nothing and keeps the old count, while 600.3 shows 600% and sets
        // WoodInFurnace to 3. Only exact multiples of 200 change the count.
        if (FireWoodLitText.text == "1000%")
        {
            WoodInFurnace = 5;
        }

        if (FireWoodLitText.text == "800%")
        {
            WoodInFurnace = 4;
        }
        if (FireWoodLitText.text == "600%")
        {
            WoodInFurnace = 3;
        }
        if (FireWoodLitText.text == "400%")
        {
            WoodInFurnace = 2;
        }
        if (FireWoodLitText.text == "200%")
        {
            WoodInFurnace = 1;
        }
        if (FireWoodLitText.text == "0%")
        {
            WoodInFurnace = 0;
        }

        // While lit, each step of 200 also shows the charcoal spawner and starts checkburntwood.
        // The text matches for about one second of burning (FireWoodLit from roughly 800.5 down to
        // 799.5), so this branch runs on every frame of that second.
        if (FireWoodLitText.text == "800%" && furnacelit == true)
        {
            charcoalready = true;
            CharcoalSpawn.SetActive(true);
            StartCoroutine(checkburntwood());

        }
        if (FireWoodLitText.text == "600%" && furnacelit == true)
        {
            charcoalready = true;
            CharcoalSpawn.SetActive(true);
            StartCoroutine(checkburntwood());

        }
        if (FireWoodLitText.text == "400%" && furnacelit == true)
        {
            charcoalready = true;
            CharcoalSpawn.SetActive(true);
            StartCoroutine(checkburntwood());

        }
        if (FireWoodLitText.text == "200%" && furnacelit == true)
        {
            charcoalready = true;
            CharcoalSpawn.SetActive(true);
            StartCoroutine(checkburntwood());

        }
        if (FireWoodLitText.text == "0%" && furnacelit == true)
        {
            charcoalready = true;
            CharcoalSpawn.SetActive(true);
            StartCoroutine(checkburntwood());

        }

        // A timer text of 0% resets that ore's count, timer and spawner. The text is then
        // rewritten as a bare number without "%", so this branch does not fire again until the
        // timer text is set by the burn code.
        if (MetalOreTimertxt.text == "0%")
        {
            metalore = 0;
            MetalOretxt.text = metalore.ToString();
            metaloreLit = 0;
            MetalOreTimertxt.text = metaloreLit.ToString();
            metalOre = false;
            MetalSpawn.SetActive(false);
        }

        if (SulfurTimertxt.text == "0%")
        {
            sulfurore = 0;
            Sulfurtxt.text = sulfurore.ToString();
            sulfuroreLit = 0;
            SulfurTimertxt.text = sulfurore.ToString();
            sulfurOre = false;
            SulfurSpawn.SetActive(false);
        }
        // Ore smelts only while the furnace is lit; the timer drops one per second. One metal ore
        // (30 units) takes about 30 seconds of burning.
        if (furnacelit == true && metalOre == true)
        {
            metaloreLit -= Time.deltaTime;
            MetalOreTimertxt.text = Mathf.Round(metaloreLit) + "%";
            MetalSpawn.SetActive(true);
        }
        if (furnacelit == true && sulfurOre == true)
        {
            sulfuroreLit -= Time.deltaTime;
            SulfurTimertxt.text = Mathf.Round(sulfuroreLit) + "%";
            SulfurSpawn.SetActive(true);
        }
    }

    /// <summary>
    /// A log that enters goes into the furnace while LogsFull is false and onto the wood pile
    /// otherwise. Either way it must carry PassToBin, which receives it.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "logs")
        {
            insideTrigger = true;
            if (LogsFull == false)
            {
                addtoFurnacestart();
                wood.SetActive(true);
                woodsound.GetComponent<AudioSource>().Play();
                other.GetComponent<PassToBin>().SendToBin();
                insideTrigger = false;
            }
            else if (other.tag == "logs")
            {
                insideTrigger = true;
                addtowoodpile(1);
                wood.SetActive(true);
                woodsound.GetComponent<AudioSource>().Play();
                other.GetComponent<PassToBin>().SendToBin();
                insideTrigger = false;
            }
        }
    }
    /// <summary>
    /// Adds one log and 200 fuel. Fuel above 1000 is clamped there: that log did not fit, so it is
    /// added to the pile (Update counts five logs again from the 1000% text) and the furnace is
    /// marked full.
    /// </summary>
    public void addtoFurnacestart()
    {
        if (!LogsFull)
        {
            WoodInFurnace = WoodInFurnace + 1;
            FireWoodLit = FireWoodLit + 200;
            woodsound.GetComponent<AudioSource>().Play();
            FireWoodLitText.text = Mathf.Round(FireWoodLit) + "%";
            if (FireWoodLit > 1000)
            {
                FireWoodLit = 1000;
                woodsound.GetComponent<AudioSource>().Play();
                FireWoodLitText.text = Mathf.Round(FireWoodLit) + "%";
                addtowoodpile(1);
                LogsFull = true;
            }
        }
    }
    public void SparkFurnace()
    {
        Turnofffunace = true;
    }
    public void PutoutFurnace()
    {
        Turnofffunace = false;
    }
    /// <summary>
    /// Adds to the pile and refreshes its text. It also receives the log that overflows in
    /// addtoFurnacestart.
    /// </summary>
    public void addtowoodpile(int woodtoadd)
    {
        WoodPile += woodtoadd;
        WoodPiletxt.text = WoodPile.ToString();
    }
    /// <summary>
    /// Moves one log from the pile into the furnace. For example, 4 logs at FireWoodLit 800 become
    /// 5 logs at 1000. LogsFull is set by Update's 5/5 check on a later frame, and that blocks
    /// further moves.
    /// </summary>
    public void addtoFurnace()
    {
        if (WoodPile >= 1 && LogsFull == false)
        {
            woodsound.GetComponent<AudioSource>().Play();
            WoodInFurnace++;
            WoodPile -= 1;
            WoodPiletxt.text = WoodPile.ToString();
            FireWoodLit = FireWoodLit + 200;
            FireWoodLitText.text = Mathf.Round(FireWoodLit) + "%";
        }
        else
        {
            Debug.Log("Woodpile is empty or furnace is full");
        }
    }
    public void addbowdrill()
    {
        bdrill = true;
    }
    /// <summary>
    /// Called from the burn branch. Once fuel reaches zero or below, it zeroes the count and the
    /// fuel, shows 0% and hides the coals. Update's WoodInFurnace == 0 check then puts the furnace
    /// out on the next frame.
    /// </summary>
    public void checkfuel()
    {
        if (FireWoodLit <= 0)
        {
            WoodInFurnace = 0;
            FireWoodLit = 0;
            FireWoodLitText.text = Mathf.Round(FireWoodLit) + "%";
            coalslit.SetActive(false);
        }
    }

    /// <summary>
    /// Keeps the charcoal spawner visible for three seconds, then hides it and clears
    /// charcoalready. When runs overlap, each one hides the spawner at its own three-second mark.
    /// </summary>
    IEnumerator checkburntwood()
    {

        {
            yield return new WaitForSeconds(3f);
            charcoalready = false;
            CharcoalSpawn.SetActive(false);
            StopCoroutine(checkburntwood());
        }

    }

    /// <summary>
    /// Toggles only the fuel, log and pile texts; the ore and bow drill texts are left as they are.
    /// </summary>
    public void showinfo()
    {
        FireWoodLitText.GetComponent<Text>().enabled = true;
        Logstxt.GetComponent<Text>().enabled = true;
        WoodPiletxt.GetComponent<Text>().enabled = true;
    }

    public void hideinfo()
    {
        FireWoodLitText.GetComponent<Text>().enabled = false;
        Logstxt.GetComponent<Text>().enabled = false;
        WoodPiletxt.GetComponent<Text>().enabled = false;

    }

    public void showFurnaceInfo()
    {

        FurnaceInfo.SetActive(true);

    }

    public void closeFurnaceInfo()
    {

        FurnaceInfo.SetActive(false);

    }

    public void showFuelInfo()
    {

        FuelInfo.SetActive(true);

    }

    public void closeFuelInfo()
    {

        FuelInfo.SetActive(false);

    }
    public void showOreInfo()
    {

        OreInfo.SetActive(true);

    }

    public void closeOreInfo()
    {

        OreInfo.SetActive(false);

    }

    /// <summary>
    /// gateopen guards both door methods, so each animation and sound plays only when the door
    /// actually changes state.
    /// </summary>
    public void opendoor()
    {
        if (gateopen == false)
        {
            Blacksmith.GetComponent<Animation>().Play("FURNACEDOOR");
            furnacedooropen.GetComponent<AudioSource>().Play();
            gateopen = true;
        }
    }

    public void closedoor()
    {
        if (gateopen == true)
        {
            Blacksmith.GetComponent<Animation>().Play("FURNACEDOORCLOSE");
            furnacedoorclose.GetComponent<AudioSource>().Play();
            gateopen = false;
        }
    }

    /// <summary>
    /// Each call sets the spawner's MaxObject to the new total, adds 3.5 to its TimeSpawn and adds
    /// 30 timer units. For example, two calls of 1 from zero give metalore 2, MaxObject 2 and a
    /// timer of 60.
    /// </summary>
    public void addMetalOre(int metaloretoadd)
    {
        metalore += metaloretoadd;
        MetalOretxt.text = metalore.ToString();
        MetalSpawn.GetComponent<EnemySpawner>().MaxObject = metalore;
        MetalSpawn.GetComponent<EnemySpawner>().TimeSpawn += 3.5f;
        metalOre = true;
        metaloreLit += 30f;
        MetalOreTimertxt.text = Mathf.Round(metaloreLit) + "%";
        RockSound.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Works like addMetalOre but adds 25 timer units per call, so each sulfur ore takes about 25
    /// seconds of lit burning.
    /// </summary>
    public void addSulfurOre(int sulfuroretoadd)
    {
        sulfurore += sulfuroretoadd;
        Sulfurtxt.text = sulfurore.ToString();
        SulfurSpawn.GetComponent<EnemySpawner>().MaxObject = sulfurore;
        SulfurSpawn.GetComponent<EnemySpawner>().TimeSpawn += 3.5f;
        sulfurOre = true;
        sulfuroreLit += 25f;
        SulfurTimertxt.text = Mathf.Round(sulfuroreLit) + "%";
        RockSound.GetComponent<AudioSource>().Play();
    }
}
