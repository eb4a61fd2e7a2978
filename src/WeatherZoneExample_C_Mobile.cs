using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class WeatherZoneExample_C_Mobile : MonoBehaviour
{

    public GameObject uniStormSystem;
    /// <summary>
    /// This is an index into the UniStorm weather list.
    /// </summary>
    public int zoneWeather = 1; //set the zone weather to whatever you like from the weather list

    void Start()

    {

        uniStormSystem = GameObject.Find("UniStormSystemEditor"); //UniStormSystem will have to be changed to the name of your unistorm system prefab

    }

    void OnTriggerEnter(Collider other)
    {

        // Only sets the weather on entry. Leaving the zone leaves the weather as it is.
        if(other.tag == "Player"){

            uniStormSystem.GetComponent<UniStormMobileWeatherSystem_C>().weatherForecaster = zoneWeather; //sets weather to what is set in zone weather


        }



    }


}
