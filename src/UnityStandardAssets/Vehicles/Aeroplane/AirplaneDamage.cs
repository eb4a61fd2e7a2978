/*
 * Crashes the plane when it collides at a speed of 200 or more, read from EnterAirPlane on
 * EnterPlane. The plane's CapsuleCollider is disabled and crashit.planecrash is set. If the player
 * is also in the plane, ExitPlane is called as well.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class AirplaneDamage : MonoBehaviour
    {

        public GameObject EnterPlane;
        public GameObject AirPlane;

        // Use this for initialization
        void Start()
        {

        }

        public void spawn()
        {

        }

        void OnCollisionEnter(Collision collision)
        {
            foreach (ContactPoint contact in collision.contacts)
            {

                if (EnterPlane.GetComponent<EnterAirPlane>().speed >= 200)
                {
                    // Disabling the collider stops this capsule from producing further collisions.
                    AirPlane.GetComponent<CapsuleCollider>().enabled = false;
                    AirPlane.GetComponent<crashit>().planecrash = true;

                }



                // Repeats the crash step and also ejects the player when inPlane is true.
                if (EnterPlane.GetComponent<EnterAirPlane>().speed >= 200 && EnterPlane.GetComponent<EnterAirPlane>().inPlane == true)
                {
                    AirPlane.GetComponent<CapsuleCollider>().enabled = false;
                    AirPlane.GetComponent<crashit>().planecrash = true;
                    EnterPlane.GetComponent<EnterAirPlane>().ExitPlane();

                }

            }

        }
    }
}
