using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Utils
{
    [System.Serializable]
    public class EbsEntity : MonoBehaviour
    {
        public int EntityInstanceId;

        /// <summary>
        /// Change the entity layer by index.
        /// </summary>
        public void ChangeLayer(int layer)
        {
            gameObject.layer = layer;
        }

        /// <summary>
        /// Change the entity layer by name.
        /// </summary>
        public void ChangeLayer(string layerName)
        {
            // Unknown names give -1 from NameToLayer, outside the 0–31 layer range.
            gameObject.layer = LayerMask.NameToLayer(layerName);
        }

        /// <summary>
        /// Add custom rigidbody component.
        /// </summary>
        public void AddCustomRigibody(bool useGravity, bool isKinematic, HideFlags flag = HideFlags.HideAndDontSave)
        {
            // Default flags hide the component from hierarchy and inspector and keep it out of
            // saved scenes. A GameObject holds at most one Rigidbody, so a second call adds none.
            var a_rigidBody             = gameObject.AddComponent<Rigidbody>();
            a_rigidBody.useGravity      = useGravity;
            a_rigidBody.isKinematic     = isKinematic;
            a_rigidBody.hideFlags       = flag;
        }

        /// <summary>
        /// Add custom SphereCollider component.
        /// </summary>
        public void AddCustomSphereCollider(float radius, bool isTrigger, HideFlags flag = HideFlags.HideAndDontSave)
        {
            // Each call adds a further collider; existing ones are kept.
            var a_sphereCollider            = gameObject.AddComponent<SphereCollider>();
            a_sphereCollider.radius         = radius;
            a_sphereCollider.isTrigger      = isTrigger;
            a_sphereCollider.hideFlags      = flag;
        }

        /// <summary>
        /// Add custom BoxCollider component.
        /// </summary>
        public void AddCustomBoxCollider(Vector3 size, Vector3 center, bool isTrigger, HideFlags flag = HideFlags.HideAndDontSave)
        {
            var a_SquareCollider           = gameObject.AddComponent<BoxCollider>();
            a_SquareCollider.size          = size;
            a_SquareCollider.center        = center;
            a_SquareCollider.isTrigger     = isTrigger;
            a_SquareCollider.hideFlags     = flag;
        }
    }
}
