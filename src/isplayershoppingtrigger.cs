/*
 * Sets playerinshop on the shop's NewOpenCloseShop component to true while an object tagged Player
 * is inside this trigger collider, and back to false when it leaves.
 */
using ControlFreak2;
using TPSBR;
using TPSBR.UI;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class isplayershoppingtrigger : MonoBehaviour
{

	public GameObject Shop;
	void Start()
	{
		
	}




	public void inshop()
	{
		Shop.GetComponent<NewOpenCloseShop>().playerinshop = true;
	}
		public void outshop()
	{
		Shop.GetComponent<NewOpenCloseShop>().playerinshop = false;
	}

	void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
			inshop();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
			outshop();
        }
    }
}
