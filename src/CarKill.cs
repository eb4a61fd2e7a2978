/*
 * Each time a collider tagged Enemy enters this trigger, its Emerald_Animal_AI component takes 15
 * damage; insideTrigger only records the latest enter or exit.
 */
using UnityEngine;

public class CarKill : MonoBehaviour 
{
	bool insideTrigger = false;
	public GameObject RoadKillTrigger;
	// Use this for initialization
	void Start () 
	{
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Enemy")
		{
			insideTrigger = true;
			other.GetComponent<Collider>().gameObject.GetComponent<Emerald_Animal_AI>().Damage(15);
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Enemy")
		{
			insideTrigger = false;

		}
	}
}
