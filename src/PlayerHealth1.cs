/*
 * Holds the player's condition flags and applies their effects by toggling components on
 * AdvancedPlayerMobile. Setters such as Freezing, Hunger and Dehydrated set the flags.
 * CheckPlayerCondiotion acts only on freezing, and Warmingup clears that flag and disables the
 * degenerator. Food and water poisoning enable the poisioned component and start a coroutine that
 * disables it after 20 or 10 seconds.
 */
using ControlFreak2;
using System.Collections;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using vp_FPController_Extended;
using MadGoat_SSA;
using VolumetricFogAndMist;
using UnityEngine.EventSystems;

[RequireComponent(typeof(AudioSource))]
public class PlayerHealth1 : MonoBehaviour
{
    GameObject uniStormSystem;
    UniStormMobileWeatherSystem_C uniStormSystemScript;

    public GameObject AdvancedPlayerMobile;


    public bool hunger;
    public bool dehydrated;
    public bool freezing;
    public bool drowning;

    // Use this for initialization
    void Awake()
    {
        // The weather object is looked up by name in Awake, so the temperature source is set
        // before any condition check; it must be present in the scene.
        uniStormSystem = GameObject.Find("UniStormSystemEditor");
        uniStormSystemScript = uniStormSystem.GetComponent<UniStormMobileWeatherSystem_C>();
    }

    public void CheckPlayerCondiotion()
    {
        if (hunger == true)
        {
        }
        if (dehydrated == true)
        {
        }
        if (freezing == true)
        {
            // At a temperature of 50 the degenerator is enabled, and at 51 nothing happens. A
            // degenerator that is already enabled is not switched off here; only Warmingup does
            // that.
            if (uniStormSystemScript.temperature <= 50)
            {
                Hitplayer();
            }

        }
    }

    public void Hitplayer()
    {
        AdvancedPlayerMobile.GetComponent<vp_Degenerator>().enabled = true;
    }
    public void foodpoisioning()
    {
        AdvancedPlayerMobile.GetComponent<poisioned>().enabled = true;
        // Each call starts its own timer, but both share one component, so the first timer to end
        // disables it. For example, water poisoning at 0s and food poisoning at 5s end the effect
        // at 10s, not 25s.
        StartCoroutine(Stopfoodpoisioning());
    }

    public void waterpoisioning()
    {
        AdvancedPlayerMobile.GetComponent<poisioned>().enabled = true;
        StartCoroutine(Stopwaterpoisioning());
    }

    IEnumerator Stopwaterpoisioning()
    {
        yield return new WaitForSeconds(10f);
        AdvancedPlayerMobile.GetComponent<poisioned>().enabled = false;
        StopCoroutine(Stopwaterpoisioning());
    }
    IEnumerator Stopfoodpoisioning()
    {
        yield return new WaitForSeconds(20f);
        AdvancedPlayerMobile.GetComponent<poisioned>().enabled = false;
        StopCoroutine(Stopfoodpoisioning());
    }

    public void Freezing()
    {
        freezing = true;
    }
    public void Warmingup()
    {
        freezing = false;
        AdvancedPlayerMobile.GetComponent<vp_Degenerator>().enabled = false;
    }
    public void Hunger()
    {
        hunger = true;
    }
    public void Dehydrated()
    {
        dehydrated = true;
    }


    public void noHunger()
    {
        hunger = false;
    }
    public void noDehydrated()
    {
        dehydrated = false;
    }

    public void Addhealthsmallfood(int healthadded)
    {
        // healthadded is added directly to CurrentHealth, with no upper bound applied here.
        AdvancedPlayerMobile.GetComponent<vp_FPPlayerDamageHandler>().CurrentHealth += healthadded;
    }
}
