/*
 * Reacts when an object tagged Airplane enters this trigger while the player is parented to
 * Airplane. The player is ejected through EnterAirPlane.ExitPlane. Two seconds later, Explosion is
 * unparented and shown, and Airplane and AirPlaneFuel are hidden.
 */
using UnityEngine;
using System.Collections;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class CrashTrigger : MonoBehaviour
    {

        public GameObject Airplane;
        public GameObject Explosion;
        public GameObject player;

        public GameObject Exit;

      public GameObject AirPlaneFuel;


        public bool insideTrigger = false;

        // Use this for initialization

        void Start()
        {

        }



        void OnTriggerEnter(Collider other)
        {
            if (other.tag == "Airplane")
            {
                insideTrigger = true;
                blowup();
            }
        }

        IEnumerator playerinputon()
        {
            yield return new WaitForSeconds(2f);
            // Unparenting first keeps the explosion visible after Airplane, its former parent, is
            // deactivated.
            Explosion.transform.parent = null;
            Explosion.SetActive(true);
            Airplane.SetActive(false);
            AirPlaneFuel.SetActive(false);
            StopCoroutine(playerinputon());

        }

        public void blowup()
        {

            // If the player is not aboard, nothing happens and the plane stays active.
            if (player.transform.parent == Airplane.transform)
            {
                Exit.GetComponent<EnterAirPlane>().ExitPlane();

                StartCoroutine(playerinputon());
            }

        }



    }
}
