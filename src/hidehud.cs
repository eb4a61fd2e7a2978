/*
 * Makes the HUD follow bnocs every frame. While bnocs is active, the player's vp_SimpleHUD and
 * every listed object are off; while it is inactive, they are back on. Any change other code makes
 * to them is overwritten on the next frame.
 */
using UnityEngine;

public class hidehud : MonoBehaviour
{
    public GameObject[] stufftodisable;
    public GameObject AdvancedPlayerMobile;
    public GameObject bnocs;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!bnocs.activeSelf )
        {
            AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = true;
            foreach (GameObject stuff in stufftodisable)
            {
                stuff.SetActive(true);
            }
        }
        if (bnocs.activeSelf)
        {
            AdvancedPlayerMobile.GetComponent<vp_SimpleHUD>().enabled = false;

            foreach (GameObject stuff in stufftodisable)
            {
                stuff.SetActive(false);
            }
        }
        
    }
}
