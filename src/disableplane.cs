/*
 * Deactivates AirplaneObj when a collider tagged Airplane enters this trigger.
 */
using UnityEngine;

public class disableplane : MonoBehaviour
{
    
	public GameObject AirplaneObj;
    // Use this for initialization
    void Start ()
    {
        
    }

        void OnTriggerEnter(Collider other)
        {
           
            if (other.tag == "Airplane")
            {
                disable();
            }
           

        }
    

    public void disable()
    {
		// An inactive object runs no scripts or colliders until something reactivates it.
		AirplaneObj.SetActive(false);
        
    }

}
