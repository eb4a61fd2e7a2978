// Stand-in for Standard Assets' water: the reflection and the water base that each water tile
// tells when a camera renders it. They render nothing.
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public class WaterBase : MonoBehaviour
    {
        public void WaterTileBeingRendered(Transform tr, Camera currentCam)
        {
        }
    }

    public class PlanarReflection : MonoBehaviour
    {
        public void WaterTileBeingRendered(Transform tr, Camera currentCam)
        {
        }
    }
}
