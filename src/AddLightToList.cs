using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.AI;

public class AddLightToList : MonoBehaviour {

    GameObject Unitime; //UniStormtime script will be attached to this prefab

    void Start() {
        // Needs an object tagged LightsOnOff carrying UniStormTimeEventExample_Mobile, or AddLight
        // cannot reach findlights.
        Unitime = GameObject.FindWithTag("LightsOnOff");

        //this is only needed if youre lighting structures
        StartCoroutine(Check());

    }

    IEnumerator Check(){
        // This is later than the 10 second scan in the time script, so NightLights objects that
        // appear between the two scans are also picked up.
        yield return new WaitForSeconds(15); //wait 15 seconds after loading the scene and then run AddLight

         AddLight();

           StopCoroutine(Check());
    }

    public void AddLight(){

        Unitime.GetComponent<UniStormTimeEventExample_Mobile>().findlights();
    }

}
