/*
 * Holds tool and sitting flags that other code sets, and applies two of them: isplayersitting
 * hides fpscam while sitting is true and shows it otherwise, and the menu methods show or hide
 * bmenu only when builderhammer is true.
 */
using UnityEngine;

public class WeaponsToolsChecker : MonoBehaviour
{
    public bool pickaxe;
    public bool axe;
    public bool machete;
    public bool builderhammer;
    public bool sitting;
    public GameObject bmenu;
    public GameObject fpscam;
    // Use this for initialization
    void Start()
    {

    }
    public void isplayersitting()
    {
        if(sitting == true)
        {
            fpscam.SetActive(false);
        }
        else if(sitting == false)
        {
            fpscam.SetActive(true);
        }
    }
    public void hidebarm()
    {
        if(builderhammer == true)
        {
            bmenu.SetActive(false);
        }
    }
    public void showbarm()
    {
        if (builderhammer == true)
        {
            bmenu.SetActive(true);
        }
    }
}
