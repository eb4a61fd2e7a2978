/*
 * Lets the player lift the cooking pot off the campfire. While the player is inside this trigger
 * its prompt is shown. Pressing pickupKey, read through ControlFreak2's CF2Input, calls
 * takepotofffire, which hands the work to the CookingPotTrigger on DynamicCampFire.
 */
using UnityEngine;
using ControlFreak2;

public class TakePotTrigger : MonoBehaviour
{

    public string ShowInfo;
    public string Hidenfo;
    GameObject GameCanvas;
    public bool insideTrigger;
    public GameObject DynamicCampFire;
    public KeyCode pickupKey = KeyCode.E;
    // Start is called before the first frame update
    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
    }

    // Update is called once per frame
    void Update()
    {
        // Both conditions are needed: a key press outside the trigger does nothing, and
        // insideTrigger alone does nothing until the key goes down.
        if (CF2Input.GetKeyDown(pickupKey) && insideTrigger == true)
        {
            takepotofffire();
        }
        
    }
    public void takepotofffire()

    {
        // droppot is set before takepot is called, so takepot runs with droppot already true.
        DynamicCampFire.GetComponent<CookingPotTrigger>().droppot = true;
        DynamicCampFire.GetComponent<CookingPotTrigger>().takepot();

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = true;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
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
}
