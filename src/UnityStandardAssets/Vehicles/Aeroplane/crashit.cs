using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    /// <summary>
    /// The plane's crash: once AirplaneDamage sets planecrash, the plane's controls go dead and it
    /// falls.
    /// </summary>
    public class crashit : MonoBehaviour
    {
        public bool planecrash;

        void Update()
        {
            if (planecrash)
            {
                GetComponent<AeroplaneController>().enabled = false;
                GetComponent<Rigidbody>().useGravity = true;
            }
        }
    }
}
