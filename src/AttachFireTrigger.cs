/*
 * On hitting an object tagged EmeraldAi, parents Fire to it and makes Fire's body kinematic and
 * gravity-free, so Fire moves with that object.
 */
using UnityEngine;

public class AttachFireTrigger : MonoBehaviour 
{

	public GameObject Fire;
	// Use this for initialization
	void Start () 
	{
	
	}

	void OnCollisionEnter(Collision collision)
	{

		if(collision.gameObject.tag == "EmeraldAi")
		{
			Fire.transform.parent = collision.transform;
			Fire.GetComponent<Rigidbody>().isKinematic = true;
			Fire.GetComponent<Rigidbody>().useGravity = false;
		}
	}
}
