/*
 * Calls Die on LongLeaf's vp_Respawner whenever the player enters this trigger; insideleaftrigger
 * records whether the player is inside.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;

public class TriggerLeafRespawn : MonoBehaviour {

    public GameObject LongLeaf;

	public bool insideleaftrigger;

	// Use this for initialization
	void Start () {

	}

	void OnTriggerEnter(Collider other)
	{

		if(other.tag ==  "Player")
		{
			insideleaftrigger = true;
			// Die is called on every entry, so walking out and back in calls it again.
			LongLeaf.GetComponent<vp_Respawner>().Die();

		}

	}

	void OnTriggerExit(Collider other)
	{

		if(other.tag ==  "Player")
		{
			insideleaftrigger = false;

		}
	}}
