/*
 * Reports the Player entering and leaving this trigger to the PlayerVitalsExample on
 * AdvancedPlayerMobile through inwater and outwater, and mirrors that state in insideTrigger.
 */
using UnityEngine;

public class PlayerVitalsWater : MonoBehaviour
{
    public string InWaterTag = "Water";
    bool insideTrigger = false;
    bool isInWater = false;

    /// <summary>
    /// Must carry a PlayerVitalsExample component, or the trigger calls throw.
    /// </summary>
    public GameObject AdvancedPlayerMobile;

    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "Player"))
        {
            insideTrigger = true;
            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().inwater();
        }
    }

   
    void OnTriggerExit(Collider other)
    {
        if ((other.tag == "Player"))
        {
            insideTrigger = false;
            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().outwater();
        }
    }
}
