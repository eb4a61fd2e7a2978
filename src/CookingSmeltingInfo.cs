/*
 * Holds flags that other components read and set; FireBurning, for example, clears
 * FireReadyForCooking when its fire burns out.
 */
using UnityEngine;

public class CookingSmeltingInfo : MonoBehaviour
{
    public bool FireReadyForCooking;

    public bool FurnaceReadyForSmelting;

    public bool bottleInWater;

    public bool bottleInfire;

    public bool FuelInTruck;

    public bool AtWorkbench;

    // Use this for initialization
    void Start ()
    {
		
	}

    public void whatever()
    {
        bottleInWater = false;
    }
}
