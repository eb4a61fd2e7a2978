/*
 * A base MonoBehaviour for build-system components, with helpers that change the object's layer
 * and add a physics component with preset settings. Each Add method attaches a new component to
 * this GameObject and sets its hide flags. By default these are HideAndDontSave, which keeps the
 * component out of the hierarchy and inspector and stops it being saved with the scene.
 */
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
            // The name is resolved through LayerMask.NameToLayer, so it must match a layer defined
            // in the project settings.
            gameObject.layer = LayerMask.NameToLayer(layerName);
        }

        /// <summary>
        /// Add custom rigidbody component.
        /// </summary>
        public void AddCustomRigibody(bool useGravity, bool isKinematic, HideFlags flag = HideFlags.HideAndDontSave)
        {
            // Adds a component on every call; nothing checks for an existing Rigidbody.
            var rigidBody               = gameObject.AddComponent<Rigidbody>();
            rigidBody.useGravity        = useGravity;
            rigidBody.isKinematic       = isKinematic;
            rigidBody.hideFlags         = flag;
        }

        /// <summary>
        /// Add custom SphereCollider component.
        /// </summary>
        public void AddCustomSphereCollider(float radius, bool isTrigger, HideFlags flag = HideFlags.HideAndDontSave)
        {
            // The radius is in the collider's local space, so the object's scale also affects it.
            var sphereCollider              = gameObject.AddComponent<SphereCollider>();
            sphereCollider.radius           = radius;
            sphereCollider.isTrigger        = isTrigger;
            sphereCollider.hideFlags        = flag;
        }

        /// <summary>
        /// Add custom BoxCollider component.
        /// </summary>
        public void AddCustomBoxCollider(Vector3 size, Vector3 center, bool isTrigger, HideFlags flag = HideFlags.HideAndDontSave)
        {
            // Center is an offset from the object's pivot in local space; size is also local.
            var boxCollider                = gameObject.AddComponent<BoxCollider>();
            boxCollider.size               = size;
            boxCollider.center             = center;
            boxCollider.isTrigger          = isTrigger;
            boxCollider.hideFlags          = flag;
        }
    }
}
