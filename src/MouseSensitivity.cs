/*
 * Persists the look and zoom sensitivity sliders in PlayerPrefs and feeds them to components on
 * the player object. Start restores saved values into the sliders. Update then copies the slider
 * values every frame to PlayerPrefs, to both axes of MouseLookSensitivity, and to the save
 * component. The zoom slider only reaches PlayerPrefs and the save component.
 */
using UnityEngine;
using UnityEngine.UI;

public class MouseSensitivity : MonoBehaviour
{

    public GameObject AdvancedPlayerMobile;


    public Slider hSlider;

    public Slider zSlider;
    public float slider = 2.85f;

    public float sliderzoom = 2.85f;


    // Use this for initialization
    void Start()
    {
        slider = PlayerPrefs.GetFloat("slider");
        sliderzoom = PlayerPrefs.GetFloat("sliderzoom");

        // GetFloat returns 0 for a missing key, so 0 is read as never saved and replaced by 2.85,
        // even if 0 was deliberately stored.
        if(slider == 0)
        {
            slider = 2.85f;
        }
        hSlider.value = slider;
        if (sliderzoom == 0)
        {
            sliderzoom = 2.85f;
        }
        zSlider.value = sliderzoom;

        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.x = hSlider.value;
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.y = hSlider.value;
    }

    // Update is called once per frame
    void Update()
    {
        sliderzoom = zSlider.value;
        slider = hSlider.value;

        PlayerPrefs.SetFloat("slider", hSlider.value);
        PlayerPrefs.SetFloat("sliderzoom", zSlider.value);



        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.x = hSlider.value;
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.y = hSlider.value;
        AdvancedPlayerMobile.GetComponent<ElredorSaveSystem>().slider = slider;
        AdvancedPlayerMobile.GetComponent<ElredorSaveSystem>().sliderzoom = sliderzoom;

    }
    public void Save()
    {
        PlayerPrefs.SetFloat("slider", hSlider.value);
        PlayerPrefs.SetFloat("sliderzoom", zSlider.value);
    }
    public void Load()
    {
        // Unlike Start, there is no 2.85 fallback here, so a missing key sets the slider to 0.
        hSlider.value = PlayerPrefs.GetFloat("slider");
        zSlider.value = PlayerPrefs.GetFloat("sliderzoom");
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.x = hSlider.value;
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.y = hSlider.value;
    }
}
