/*
 * Burns a shelter down on a countdown once the component is enabled, adding flame effects in
 * stages and then swapping the tent for ash and burnt poles. Firetimer falls by frame time in
 * Update; with the default 60 the second flame joins after 20 seconds, the third after 35, and at
 * 58 seconds the tent's renderer and box collider are switched off and endfire removes the object
 * 30 seconds after it starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BurnShelter : MonoBehaviour
{
    public GameObject Burntpole1;
    public GameObject Burntpole2;
    public GameObject Burntpole3;
    public GameObject FireEffectstent;
    public GameObject FireEffectstent1;
    public GameObject FireEffectstent2;
    public GameObject cover;

    GameObject ShelterTent;

    public GameObject Ashpile;

    MeshRenderer tentRenderer;
    MeshCollider tentMeshCollider;
    BoxCollider tentBoxCollider;

    public float Firetimer = 60;

    // Use this for initialization
    void Start ()
    {
        // The tent is the object this script sits on, the one that burns.
        ShelterTent = gameObject;
        tentRenderer = ShelterTent.GetComponent<MeshRenderer>();
        tentMeshCollider = ShelterTent.GetComponent<MeshCollider>();
        tentBoxCollider = ShelterTent.GetComponent<BoxCollider>();

        FireEffectstent.SetActive(true);

}

    // Update is called once per frame
    void Update ()
    {
        Firetimer -= Time.deltaTime;

        // The thresholds are nested, so a later stage only runs while the earlier ones also hold;
        // each stage's SetActive calls repeat every frame its condition is true.
        if (Firetimer < 40)
        {
            FireEffectstent1.SetActive(true);
            if (Firetimer < 25)
            {
                FireEffectstent2.SetActive(true);

                if (Firetimer < 2)
                {
                    tentRenderer.enabled = false;

                    tentBoxCollider.enabled = false;

                    cover.SetActive(false);

                    Ashpile.SetActive(true);

                    Burntpole1.SetActive(true);

                    Burntpole2.SetActive(true);

                    Burntpole3.SetActive(true);

                    FireEffectstent.SetActive(false);
                    FireEffectstent1.SetActive(false);
                    FireEffectstent2.SetActive(false);
                    StartCoroutine(endfire());


                }

            }

        }
    }

    IEnumerator endfire()
    {
        yield return new WaitForSeconds(30);

        Destroy(gameObject);

    }

}
