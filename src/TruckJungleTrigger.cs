/*
 * Shows the jungle object while a collider tagged Truck is inside this trigger and hides it when
 * that collider leaves.
 */
using UnityEngine;

public class TruckJungleTrigger : MonoBehaviour
{
    public GameObject jungle;
    // Use this for initialization
    void Start()
    {
    }


     void OnTriggerEnter(Collider other)
        {
     
            if (other.tag == "Truck")
            {
                enable();
            }
           

        }
  
        void OnTriggerExit(Collider other)
        {
      
            // There is no count of colliders inside, so any Truck collider that exits hides the
            // jungle even if another Truck collider is still inside.
            if (other.tag == "Truck")
            {
                disable();
            }
            
        }
    

    public void enable()
    {
       
            jungle.SetActive(true);
       
    }

    public void disable()
    {


            jungle.SetActive(false);
      
    }

}
