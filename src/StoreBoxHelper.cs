/*
 * Shows StorageMsg while a "Player"-tagged collider is inside this trigger and hides it again when
 * that collider leaves.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;

using UnityEngine.UI;

public class StoreBoxHelper : MonoBehaviour {
	public GameObject StorageMsg;
    private bool insideTrigger;

	// Use this for initialization
	void Start () {

	}

	void OnTriggerEnter(Collider other)
	{

		if(other.tag ==  "Player")
		{
			insideTrigger = true;
			StorageMsg.SetActive(true);
		}

	}

	void OnTriggerExit(Collider other)
	{

		if(other.tag ==  "Player")
		{
			insideTrigger = false;
			StorageMsg.SetActive(false);
		}
	}}
