// Stand-in for Easy Build System's area: a sphere in the world where building is allowed or not.
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Area
{
    public class EbsArea : MonoBehaviour
    {
        /// <summary>Whether pieces may be placed inside the sphere.</summary>
        public bool AllowPlacement = true;

        /// <summary>The sphere's radius, in world units, around the object's position.</summary>
        public float Radius = 5f;

        private void OnEnable()
        {
            EbsManager.AllAreasInScene.Add(this);
        }

        private void OnDisable()
        {
            EbsManager.AllAreasInScene.Remove(this);
        }
    }
}
