/*
 * Moves the PassToAnimalBin object under the DeadAnimals-tagged object and deactivates it. fillup
 * first calls FuelFiller(50) on the EnterPickup of the object named EnterTrigger; binit does the
 * same move without the fuel call.
 */
using UnityEngine;
using UnityEngine.UI;

public class FiilTank : MonoBehaviour
{
    GameObject DeadAnimals;

    public GameObject PassToAnimalBin;

    // Use this for initialization
    void Start ()
    {
        DeadAnimals = GameObject.FindWithTag("DeadAnimals");
    }

    public void binit()
    {

        PassToAnimalBin.transform.parent = DeadAnimals.transform;
        PassToAnimalBin.SetActive(false);
    }
    public void fillup()


    {
        GameObject.Find("EnterTrigger").GetComponent<EnterPickup>().FuelFiller(50);

        PassToAnimalBin.transform.parent = DeadAnimals.transform;
        PassToAnimalBin.SetActive(false);
    }
}
