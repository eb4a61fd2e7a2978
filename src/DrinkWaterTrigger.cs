/*
 * Lets the player drink fresh water while inside this trigger, and reacts to bottles and fish
 * traps that enter it. Update calls drinkwater(100) on each key press while insideTrigger is set
 * by OnTriggerEnter and cleared by OnTriggerExit.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

public class DrinkWaterTrigger : MonoBehaviour
{
    public KeyCode drinkwaterkey = KeyCode.E;

    bool insideTrigger;


    GameObject Player;

    Text HelpText;
    Image handwater;



    // Use this for initialization
    void Start ()
    {
        Player = GameObject.FindWithTag("Player");
                
        handwater = GameObject.Find("HandWater").GetComponent<Image>();
        HelpText = GameObject.Find("HelpText").GetComponent<Text>();

    }

    // Update is called once per frame
    void Update ()
    {

        if (insideTrigger && CF2Input.GetKeyDown(drinkwaterkey))
        {
            Player.GetComponent<PlayerVitalsExample>().drinkwater(100);
        }


    }


    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = true;
            HelpText.text = ("Drink Fresh Water ?");
            handwater.GetComponent<Image>().enabled = true;

        }

        // Empty bottles entering here become fresh-water bottles.
        if (other.tag == ("Emptybtl"))
        {

            other.GetComponent<IsBottleinWater>().BottleFilledWithFreshWater();

        }

        // Marking a fish trap as in water lets its Update start counting hours toward a catch;
        // this class never clears the flag on exit.
        if (other.tag == ("FishTrap"))
        {

            other.GetComponent<FishTrap>().IsTrapInWater = true;

        }

    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            HelpText.text = string.Empty;
            handwater.GetComponent<Image>().enabled = false;

        }
    }
}
