using UnityEngine;

/// <summary>
/// Tells the weather controller whether a Player or Truck is inside the danger zone.
/// </summary>
public class DangerZoneTrigger : MonoBehaviour 
{
	public GameObject[] Plane1;
	public GameObject[] Plane2;
	public GameObject Uni;
	bool insideTrigger = false;

	// Use this for initialization
	void Start () 
	{
		// insideTrigger is always false at Start, so this branch never runs.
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
			insideTrigger = true;
			disable();
		}
		if(other.tag == "Truck")
		{
			insideTrigger = true;
			disable();
		}


	}
	
	/// <summary>
	/// With both a Player and a Truck inside, either one leaving clears DangerZone.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			insideTrigger = false;
			enable();
		}
		if(other.tag == "Truck")
		{
			insideTrigger = false;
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
