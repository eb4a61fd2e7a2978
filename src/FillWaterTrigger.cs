/*
 * Fills empty bottles with dirty water and marks fish traps as in water when they enter this
 * trigger; the player is not handled here.
 */
using UnityEngine;

public class FillWaterTrigger : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {

        

    }

    void OnTriggerEnter(Collider other)
    {


        if (other.tag == ("Emptybtl"))
        {

            other.GetComponent<IsBottleinWater>().BottleFilledWithDirtyWater();

        }

        if (other.tag == ("FishTrap"))
        {

            other.GetComponent<FishTrap>().IsTrapInWater = true;

        }

    }
}
