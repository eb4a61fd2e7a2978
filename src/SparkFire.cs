/*
 * Lights a campfire when a collider tagged BowDrill enters this trigger, and shows or hides a hint
 * for the player. ActiveVehicle enables DynamicCampFire's burning, cooking, boiling and vitals
 * components and its box collider, then deactivates FireTrigger. The bow drill that went in is
 * moved under Binit and a new copy of the bowdrill object is put into the inventory.
 */
using UnityEngine;
using UnityEngine.UI;

public class SparkFire : MonoBehaviour
{
    public string ShowInfo;
    public string Hidenfo;

    public bool firelit;

    GameObject GameCanvas;
    GameObject UltimateInventoryPro;
    public GameObject DynamicCampFire;
    public GameObject setfiretrigger;
    public GameObject FireTrigger;

    bool insideTrigger;

    public GameObject Binit;

    public GameObject bowdrill;

    // Use this for initialization
    void Start ()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");

    }

    // Update is called once per frame
    void Update ()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = true;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
        }

        if (other.tag == "BowDrill")
        {

            insideTrigger = true;

            ActiveVehicle();

            // The used bow drill is parented under Binit, and the copy made below is what the
            // player gets back in the inventory.
            other.transform.parent = Binit.transform;

            GameObject bowDrillCopy = Instantiate(bowdrill);

            UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(bowDrillCopy);
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;
        }

    }

    public void ActiveVehicle()
    {
        // Enabling FireBurning here runs its Start, which begins the 500-second burn countdown.
        DynamicCampFire.tag = "CampFire";

        DynamicCampFire.GetComponent<FireBurning>().enabled = (true);

        DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = (true);

        DynamicCampFire.GetComponent<CookingTriggerFish>().enabled = (true);

        DynamicCampFire.GetComponent<CookingPotTrigger>().enabled = (true);

        DynamicCampFire.GetComponent<CookingTrigger>().enabled = (true);

        DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = (true);

        DynamicCampFire.GetComponent<CookingTrigger>().enabled = (true);

        DynamicCampFire.GetComponent<BoxCollider>().enabled = (true);

        firelit = true;

        insideTrigger = false;

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;

        FireTrigger.SetActive(false);
    }
}
