using UnityEngine;

public class NewOpenCloseShop : MonoBehaviour
{
    public GameObject shop;
    public int isShowAds;
    /// <summary>Set by isplayershoppingtrigger while the player stands in the shop.</summary>
    public bool playerinshop;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Only enables Shopping on shop; isShowAds changes nothing here.
    /// </summary>
    public void openshop()
    {

        shop.GetComponent<Shopping>().enabled = true;

        if (isShowAds == 1)
        {
        } else if (isShowAds == 0)
        {
            
        }
    }

    public void closeshop()
    {
        shop.GetComponent<Shopping>().enabled = false;
    }
}
