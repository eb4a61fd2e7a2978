/*
 * Each frame, copies the active state of the sniper, shotgun, axe and torch objects onto their
 * matching UI icons, so an icon shows exactly while its weapon object is active.
 */
using UnityEngine;

public class ShowWeaponIcon : MonoBehaviour
{
    public GameObject Sniper;
    public GameObject Shotgun;
    public GameObject Axe;
    public GameObject Torch;
    public GameObject SniperImg;
    public GameObject ShotgunImg;
    public GameObject AxeImg;
    public GameObject TorchImg;
    void Start()
    {

    }

    void Update()
    {
        // activeSelf reads the object's own flag, so a weapon under an inactive parent still
        // counts as active here.
        if (Sniper.activeSelf == true)
        {
            SniperImg.SetActive(true);
        }
        if (Sniper.activeSelf == false)
        {
            SniperImg.SetActive(false);
        }
        if (Shotgun.activeSelf == true)
        {
            ShotgunImg.SetActive(true);
        }
        if (Shotgun.activeSelf == false)
        {
            ShotgunImg.SetActive(false);
        }
        if (Axe.activeSelf == true)
        {
            AxeImg.SetActive(true);
        }
        if (Axe.activeSelf == false)
        {
            AxeImg.SetActive(false);
        }
        if (Torch.activeSelf == true)
        {
            TorchImg.SetActive(true);
        }
        if (Torch.activeSelf == false)
        {
            TorchImg.SetActive(false);
        }
    }

}
