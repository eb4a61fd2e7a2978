/*
 * Switches between two indicator objects. Each Show method activates one and deactivates the
 * other, so only the requested image stays visible, and HideBoth turns both off.
 */
using UnityEngine;


public class ShowSaveLoadImg : MonoBehaviour
{
    public GameObject SaveImg;
    public GameObject LoadImg;
    // Use this for initialization
    void Start()
    {
        
    }

    public void ShowSaveImg()
    {
        SaveImg.SetActive(true);
        LoadImg.SetActive(false);
    }
    public void ShowLoadImg()
    {
        LoadImg.SetActive(true);
        SaveImg.SetActive(false);
    }
    public void HideBoth()
    {
        LoadImg.SetActive(false);
        SaveImg.SetActive(false);
    }
}
