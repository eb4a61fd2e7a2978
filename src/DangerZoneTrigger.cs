/*
 * Sets the DangerZone flag on Uni's UniStormTimeEventExample_Mobile component while any Player or
 * Truck is inside this trigger. The flag is cleared when the count of those inside reaches zero.
 */
using UnityEngine;

public class DangerZoneTrigger : MonoBehaviour 
{
	public GameObject[] Plane1;
	public GameObject[] Plane2;
	public GameObject Uni;
	bool insideTrigger = false;
	int inside;

	// Use this for initialization
	void Start () 
	{
		if(insideTrigger)
		{
			disable();
		}
	}
	//Player
	void OnTriggerEnter(Collider other)
	{

		if(other.tag == "Player")
		{
			inside++;
			insideTrigger = true;
			disable();
		}
		// These are separate ifs rather than else-if, but a collider has only one tag, so each
		// entry is counted once.
		if(other.tag == "Truck")
		{
			inside++;
			insideTrigger = true;
			disable();
		}


	}
	
	/// <summary>
	/// DangerZone is cleared when the last Player or Truck inside leaves.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			insideTrigger = --inside > 0;
			if(!insideTrigger)
				enable();
		}
		if(other.tag == "Truck")
		{
			insideTrigger = --inside > 0;
			if(!insideTrigger)
				enable();
		}
	}

	void disable()
	{
		Uni.GetComponent<UniStormTimeEventExample_Mobile>().DangerZone = true;
	}

	void enable()
	{
		Uni.GetComponent<UniStormTimeEventExample_Mobile>().DangerZone = false;
	}
}
