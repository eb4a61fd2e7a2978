using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    /// <summary>
    /// The plane's fuel gauge: the needle turns to show a value between min and max, from
    /// EmptyAngle to FullAngle about its Z axis.
    /// </summary>
    public class FuelNeedle : MonoBehaviour
    {
        public float EmptyAngle = 90f;
        public float FullAngle = -90f;

        public void ShowNeedle(float value, float min, float max)
        {
            float full = Mathf.InverseLerp(min, max, value);
            transform.localEulerAngles = new Vector3(0, 0, Mathf.Lerp(EmptyAngle, FullAngle, full));
        }
    }
}
