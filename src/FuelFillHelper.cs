/*
 * Shows the fuel display while a "Player"-tagged collider is inside this trigger and hides it when
 * that collider leaves. Entering activates FillTankMsg, enables the Image on SimpleStatusBar and
 * fuelBar and the Text on fuelTxt. It then asks the EnterPickup on the scene object named
 * "EnterTrigger" to check the fuel level. Exiting turns the same four elements off.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;

using UnityEngine.UI;
public class FuelFillHelper : MonoBehaviour
{
    private bool insideTrigger;

    public GameObject fuelBar;
    public GameObject fuelTxt;
    public GameObject SimpleStatusBar;
    public GameObject FillTankMsg;
    // Use this for initialization
    void Start()
    {
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = true;
            FillTankMsg.SetActive(true);
         
            // These lines enable only the components, so the bar and text objects must already be
            // active for them to show.
            SimpleStatusBar.GetComponent<Image>().enabled = true;
            fuelBar.GetComponent<Image>().enabled = true;
            fuelTxt.GetComponent<Text>().enabled = true;
 

            // run the fuel fill check
            GameObject.Find("EnterTrigger").GetComponent<EnterPickup>().CheckFuelLevel();
        }

    }

    void OnTriggerExit(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = false;
            FillTankMsg.SetActive(false);
            SimpleStatusBar.GetComponent<Image>().enabled = false;
            fuelBar.GetComponent<Image>().enabled = false;
            fuelTxt.GetComponent<Text>().enabled = false;
        }
    }
}
