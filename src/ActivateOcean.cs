/*
 * Swaps between two sets of water behaviours as tagged objects enter and leave this trigger. While
 * at least one Player or Truck is inside, the components on WaterTrigger are on and those on
 * WaterTriggerOcean are off. When the count drops back to zero, the ocean set returns. Start
 * applies the outside state, since insideTrigger begins false.
 */
using UnityEngine;

public class ActivateOcean : MonoBehaviour
{
	bool insideTrigger = false;
	/// <summary>
	/// Count of Player or Truck colliders currently inside, so the swap back waits for the last one
	/// to leave.
	/// </summary>
	int inside;

	public GameObject WaterTriggerOcean;
	public GameObject WaterTrigger;

    void Start ()
    {
		if (!insideTrigger)
		{
			cktriggerfalse();
		}

		if (insideTrigger)
		{
			cktriggertrue();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			inside++;
			insideTrigger = true;
			cktriggertrue();
		}

		 else if (other.tag == "Truck")
		{
			inside++;
			insideTrigger = true;
			cktriggertrue();
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			// The count is decremented before the compare. With two inside, the first exit leaves
			// 1 and keeps the inside state; the second leaves 0 and switches back.
			insideTrigger = --inside > 0;
			if(!insideTrigger)
				cktriggerfalse();
		}

		 else if (other.tag == "Truck")
		{
			insideTrigger = --inside > 0;
			if(!insideTrigger)
				cktriggerfalse();
		}
	}

	public void cktriggertrue()
	{
		WaterTriggerOcean.GetComponent<CheckIfUnderWaterOcean>().enabled = false;
		WaterTriggerOcean.GetComponent<SwimTriggerOcean>().enabled = false;
		WaterTrigger.GetComponent<CheckIfUnderWater>().enabled = true ;
		WaterTrigger.GetComponent<vp_SwimmingTrigger>().enabled = true ;
	}

	public void cktriggerfalse()
	{
		WaterTriggerOcean.GetComponent<CheckIfUnderWaterOcean>().enabled = true;
		WaterTriggerOcean.GetComponent<SwimTriggerOcean>().enabled = true;
		WaterTrigger.GetComponent<CheckIfUnderWater>().enabled = false ;
        WaterTrigger.GetComponent<vp_SwimmingTrigger>().enabled = false ;

	}
}
