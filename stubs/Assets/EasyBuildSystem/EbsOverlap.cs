// Stand-in for Easy Build System's overlap: the sphere a piece keeps around itself.
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Overlap
{
    public class EbsOverlap : MonoBehaviour
    {
        /// <summary>The sphere's radius, in world units, around the object's position.</summary>
        public float Radius = 0.5f;

        private void OnEnable()
        {
            EbsManager.AllOverlapsInScene.Add(this);
        }

        private void OnDisable()
        {
            EbsManager.AllOverlapsInScene.Remove(this);
        }
    }
}
