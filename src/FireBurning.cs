/*
 * Runs a lit campfire's burn timer and the log visuals that follow it. FireWoodLit starts at 500
 * and falls by frame time each Update, with the rounded value shown in FireWoodLitText, and every
 * 50 units one more normal log is swapped for its burnt model. Below zero the fire goes out:
 * effects and wood hide, ash shows, PlayerVitalsFire, CookingTrigger and BoilWaterTrigger on
 * DynamicCampFire are disabled, FireReadyForCooking is cleared, CraftedCampfire's vp_Remover is
 * enabled, and DynamicCampFire's FireBurning is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class FireBurning : MonoBehaviour
{
    public GameObject DynamicCampFire;
    public GameObject CraftedCampfire;
    GameObject GameCanvas;

    public Text FireWoodLitText;

    public GameObject FireWood;
    public GameObject BurntWood;
    public GameObject Ashpile;

    public GameObject BurntWood2;

    public GameObject normallog9;
    public GameObject normallog8;
    public GameObject normallog7;
    public GameObject normallog6;
    public GameObject normallog5;
    public GameObject normallog4;
    public GameObject normallog3;
    public GameObject normallog2;
    public GameObject normallog1;
    public GameObject burntlog9;
    public GameObject burntlog8;
    public GameObject burntlog7;
    public GameObject burntlog6;
    public GameObject burntlog5;
    public GameObject burntlog4;
    public GameObject burntlog3;
    public GameObject burntlog2;
    public GameObject burntlog1;

    public GameObject FireTrigger;
    public GameObject FireEffects;

    public bool Firelit = false;

    public float FireWoodLit = 500;

    // Use this for initialization
    void Start ()
    {
        // Start runs on the first frame the component is enabled, so the countdown and text begin
        // from that moment; all nine normal logs are switched on so the pile starts unburnt.
        FireWoodLit -= Time.deltaTime;
        FireWoodLitText.text = "Time Left:" + Mathf.Round(FireWoodLit);

        FireEffects.SetActive(true);

        normallog9.SetActive(true);
        normallog8.SetActive(true);
        normallog7.SetActive(true);
        normallog6.SetActive(true);
        normallog5.SetActive(true);
        normallog4.SetActive(true);
        normallog3.SetActive(true);
        normallog2.SetActive(true);
        normallog1.SetActive(true);
    }
	
	// Update is called once per frame
	void Update ()
    {
        FireWoodLit -= Time.deltaTime;
        FireWoodLitText.text = "Time Left:" + Mathf.Round(FireWoodLit);

        // Log n turns burnt below 500 minus 50n: log1 at 450, log2 at 400, down to log9 at 50.
        // Example: 120 seconds in, FireWoodLit is 380, so logs 1 and 2 are burnt and log 3 is
        // still normal. The else branches restore a normal log if the value rises back above its
        // threshold; at exactly the threshold neither branch changes anything.
        if (FireWoodLit < 450)
        {
            normallog1.SetActive(false);
            burntlog1.SetActive(true);
        }

        else if (FireWoodLit > 450)
        {
            normallog1.SetActive(true);
            burntlog1.SetActive(false);
        }

        if (FireWoodLit < 400)
        {
            normallog2.SetActive(false);
            burntlog2.SetActive(true);
        }

        else if (FireWoodLit > 400)
        {
            normallog2.SetActive(true);
            burntlog2.SetActive(false);
        }

        if (FireWoodLit < 350)
        {
            normallog3.SetActive(false);
            burntlog3.SetActive(true);
        }

        else if (FireWoodLit > 350)
        {
            normallog3.SetActive(true);
            burntlog3.SetActive(false);
        }

        if (FireWoodLit < 300)
        {
            normallog4.SetActive(false);
            burntlog4.SetActive(true);
        }

        else if (FireWoodLit > 300)
        {
            normallog4.SetActive(true);
            burntlog4.SetActive(false);
        }

        if (FireWoodLit < 250)
        {
            normallog5.SetActive(false);
            burntlog5.SetActive(true);
        }

        else if (FireWoodLit > 250)
        {
            normallog5.SetActive(true);
            burntlog5.SetActive(false);
        }

        if (FireWoodLit < 200)
        {
            normallog6.SetActive(false);
            burntlog6.SetActive(true);
        }

        else if (FireWoodLit > 200)
        {
            normallog6.SetActive(true);
            burntlog6.SetActive(false);
        }

        if (FireWoodLit < 150)
        {
            normallog7.SetActive(false);
            burntlog7.SetActive(true);
        }

        else if (FireWoodLit > 150)
        {
            normallog7.SetActive(true);
            burntlog7.SetActive(false);
        }

        if (FireWoodLit < 100)
        {
            normallog8.SetActive(false);
            burntlog8.SetActive(true);
        }

        else if (FireWoodLit > 100)
        {
            normallog8.SetActive(true);
            burntlog8.SetActive(false);
        }

        if (FireWoodLit < 50)
        {
            normallog9.SetActive(false);
            burntlog9.SetActive(true);
        }


        else if (FireWoodLit > 50)
        {
            normallog9.SetActive(true);
            burntlog9.SetActive(false);
        }

        // With the default 500 this branch is reached about 500 seconds after Start; the
        // GameCanvas object is found by name at that point, so it must exist then.
        if (FireWoodLit < 0)
        {

            FireEffects.SetActive(false);

            FireWood.SetActive(false);
            BurntWood.SetActive(false);
            Ashpile.SetActive(true);
            BurntWood2.SetActive(true);

            DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = false;

            DynamicCampFire.GetComponent<CookingTrigger>().enabled = false;

            DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = false;

            GameObject.Find("GameCanvas").GetComponent<CookingSmeltingInfo>().FireReadyForCooking = false;

            CraftedCampfire.GetComponent<vp_Remover>().enabled = true;

            // Turning off DynamicCampFire's FireBurning stops that component's Update;
            // SparkFire.ActiveVehicle is what turns it back on.
            DynamicCampFire.GetComponent<FireBurning>().enabled = false;
        }

    }
}
