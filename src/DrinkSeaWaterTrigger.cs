/*
 * Lets the player drink dirty water while inside this trigger and fills empty bottles dropped into
 * it. Entering shows the prompt and sets insideTrigger, Update calls drinkseawater(5) on each key
 * press while the flag holds, and leaving clears both.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class DrinkSeaWaterTrigger : MonoBehaviour
{
    public KeyCode drinkwaterkey = KeyCode.E;

    bool insideTrigger;


    GameObject Player;

    Text HelpText;
    Image handwater;



    // Use this for initialization
    void Start()
    {
        Player = GameObject.FindWithTag("Player");

        handwater = GameObject.Find("HandWater").GetComponent<Image>();
        HelpText = GameObject.Find("HelpText").GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {

        // GetKeyDown reports only the press frame, so holding the key drinks once per press.
        if (insideTrigger && CF2Input.GetKeyDown(drinkwaterkey))
        {
            Player.GetComponent<PlayerVitalsExample>().drinkseawater(5);
        }


    }


    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = true;
            HelpText.text = ("Drink Dirty Water ?");
            handwater.GetComponent<Image>().enabled = true;

        }

        // A collider tagged Emptybtl becomes a bottle of dirty water through its IsBottleinWater
        // component.
        if (other.tag == ("Emptybtl"))
        {

            other.GetComponent<IsBottleinWater>().BottleFilledWithDirtyWater();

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
