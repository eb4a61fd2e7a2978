/*
 * Each frame, reads the hour from the weather system's hourCounter and switches animal groups and
 * scene lights to match. The DangerZone flag overrides the day and night animal groups. Light
 * switching waits until findlights has filled LightList, which the coroutine here does after 10
 * seconds and AddLightToList also triggers after 15. PlayerInMine, read once at start, decides
 * whether the lights follow the clock or stay on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.AI;


public class UniStormTimeEventExample_Mobile : MonoBehaviour

{

    GameObject uniStormSystem;
    public float hourOfEvent; // hour of the day
    public float endHourOfEvent; // hour of the day event ends
    public int Hour; //time of day


    public GameObject DayAnimals;

    public GameObject NightAnimals;


    public GameObject DangerZoneAnimals;


    public GameObject AnimalHolder;

    public GameObject NightAnimalHolder;

    public GameObject AnimalsHolderDangerZone;

    public bool DangerZone;



    public GameObject[] SceneLights;

    public bool letschecklightsinscene;

    public List<GameObject> LightList;



    public int PlayerInMine;

    void Awake()
    {

        // Looked up by name in Awake so that Start and Update can read hourCounter from it.
        uniStormSystem = GameObject.Find("UniStormSystemEditor");

    }

    void Start(){
        //this is only needed if youre lighting structures
        StartCoroutine(CheckLights());
        Hour = uniStormSystem.GetComponent<UniStormMobileWeatherSystem_C>().hourCounter;

        // PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install counts as not
        // being in the mine.
        PlayerInMine = PlayerPrefs.GetInt("PlayerInMine");


    }

    IEnumerator CheckLights(){
        yield return new WaitForSeconds(10);

         findlights();
           StopCoroutine(CheckLights());
    }

    public void findlights(){

        // Building a new list means repeated calls replace the earlier results rather than adding
        // duplicates. FindGameObjectsWithTag returns only active objects, so lights that are
        // inactive at this moment are never included.
        LightList = new List<GameObject>();
        LightList.AddRange(GameObject.FindGameObjectsWithTag("NightLights"));

        letschecklightsinscene = true;

    }

    void Update()

    {

        if (uniStormSystem != null) {

            Hour = uniStormSystem.GetComponent<UniStormMobileWeatherSystem_C>().hourCounter;


            if (DangerZone)
            {

                DangerZoneAnimals.SetActive(true);
                AnimalsHolderDangerZone.SetActive(true);


                DayAnimals.SetActive(false);
                NightAnimals.SetActive(false);

                AnimalHolder.SetActive(false);
                NightAnimalHolder.SetActive(false);


            }
            else if (!DangerZone)
            {

                DangerZoneAnimals.SetActive(false);
                AnimalsHolderDangerZone.SetActive(false);
            }


            // Hours 0 to 4 match neither animal block, so the groups keep whatever state they had
            // before.
            if (Hour >= 5 && Hour < 20 && !DangerZone) {

                DayAnimals.SetActive(true);
                NightAnimals.SetActive(false);
                AnimalHolder.SetActive(true);
                NightAnimalHolder.SetActive(false);

            }
            
            

            if (Hour >= 20 && !DangerZone){

                DayAnimals.SetActive(false);
                NightAnimals.SetActive(true);
                AnimalHolder.SetActive(false);
                NightAnimalHolder.SetActive(true);

            }


            // Example: at Hour 12 with PlayerInMine 0, scene lights are deactivated and tagged
            // lights disabled. At Hour 17 the block at 251 turns them back on.
            if (Hour >= 5 && Hour < 17 && letschecklightsinscene && PlayerInMine == 0){

                foreach (GameObject Scenelight in SceneLights)
                {

                    Scenelight.SetActive(false);
                }

                foreach (GameObject light in LightList)
                {

                    light.GetComponent<Light>().enabled = false;

                }

            }

            // Keeps mine lights on at every hour, because the clock-driven blocks all require
            // PlayerInMine to be 0.
            if (PlayerInMine == 1)
            {

                foreach (GameObject light in LightList)
                {

                    light.GetComponent<Light>().enabled = true;

                }

            }

        }

 
            // This block and the next sit outside the null check, so if the weather system is
            // missing they use the last Hour that was read.
            if (Hour >= 0 && Hour < 5 && letschecklightsinscene && PlayerInMine == 0){

                foreach (GameObject Scenelight in SceneLights)
                {

                    Scenelight.SetActive(true);
                }

                foreach (GameObject light in LightList)
                {

                    light.GetComponent<Light>().enabled = true;

          
                }

           }

            if (Hour >= 17 && letschecklightsinscene && PlayerInMine == 0){

                foreach (GameObject Scenelight in SceneLights)
                {

                    Scenelight.SetActive(true);
                }

                foreach (GameObject light in LightList)
                {

                    light.GetComponent<Light>().enabled = true;

                 
                }

            }

        

    }

    


}
