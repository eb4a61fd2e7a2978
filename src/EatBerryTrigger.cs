/*
 * Lets the player eat berries from a bush while standing inside this trigger. Entering shows a
 * prompt in the shared message text, and each press of eatberrykey counts one berry on the bush
 * and feeds the player one. Leaving the trigger empties the text.
 */
using UnityEngine;
using ControlFreak2;
public class EatBerryTrigger : MonoBehaviour
{
    public bool insideTrigger;
    GameObject player;
    public KeyCode eatberrykey = KeyCode.E;
    GameObject GameCanvas;
    public GameObject BerryBush;


    void Start()

    {
        // Both lookups run only once, so active Player-tagged and GameCanvas-tagged objects must
        // exist when this starts.
        player = GameObject.FindWithTag("Player");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
    }


    void Update()
    {
        if (insideTrigger == true)
        {
            // GetKeyDown is true only on the frame of the press, so holding the key eats a single
            // berry.
            if (CF2Input.GetKeyDown(eatberrykey))
            {


                BerryBush.GetComponent<BerryBushTrigger>().BerrysAte++;
                player.GetComponent<PlayerVitalsExample>().eatberrys(1);



            }

            if (!insideTrigger)
            {
                GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = string.Empty;
            }
        }



    }





    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = "Press Hand Button To Eat Berrys";
            insideTrigger = true;
        }


    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = string.Empty;
        }


    }

























}
