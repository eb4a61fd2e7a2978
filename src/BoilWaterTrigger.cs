/*
 * When a dirty bottle enters this trigger while FireHasPot is set, it is snapped onto the CkPos3
 * slot and marked boiled.
 */
using UnityEngine;

public class BoilWaterTrigger : MonoBehaviour {

	private bool insideTrigger;
	public GameObject CkPos3; 

   
    public bool FireHasPot;
  

    

    // Use this for initialization
    void Start()
    {
      
       
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Dirtybtl")
        {
            // This class never sets FireHasPot, so it must come from the inspector or other code.
            // Without it the bottle is ignored.
            if (FireHasPot)
            {
                insideTrigger = true;
                // A kinematic body is not moved by physics, so the bottle stays on the slot once
                // parented.
                other.GetComponent<Rigidbody>().isKinematic = true;
                other.transform.position = CkPos3.transform.position;
                other.transform.rotation = CkPos3.transform.rotation;
                other.transform.parent = CkPos3.transform;
                other.GetComponent<IsBottleInfire>().boiled = true;
            }

            
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Dirtybtl")
        {
            insideTrigger = false;
        }


    }
}
