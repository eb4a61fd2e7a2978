// Stand-in for Easy Build System's attachment: a box on a piece where another piece of a given type
// snaps on. The manager shows or hides attachments while a piece is being placed.
using EasyBuildSystem.Scripts.Internal.Components.Type;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Attachment
{
    public class EbsAttachment : MonoBehaviour
    {
        /// <summary>The type of piece that fits here.</summary>
        public EbsType Type;

        /// <summary>The box's center, added to the object's position in world axes, and its size.</summary>
        public Vector3 Center = Vector3.zero;
        public Vector3 Size = Vector3.one;

        public bool AllowPlacement = true;

        /// <summary>Keeps the attachment as it is: enabling or disabling it changes nothing.</summary>
        public bool ConstantState;

        /// <summary>Turns the attachment's colliders on, so that the camera's ray can meet it.</summary>
        public void EnableAttachment()
        {
            SetColliders(true);
        }

        /// <summary>Turns the attachment's colliders off.</summary>
        public void DisableAttachment()
        {
            SetColliders(false);
        }

        private void SetColliders(bool value)
        {
            if (ConstantState)
                return;

            foreach (Collider collider in GetComponents<Collider>())
                collider.enabled = value;
        }

        private void OnEnable()
        {
            EbsManager.AllAttachmentsInScene.Add(this);
        }

        private void OnDisable()
        {
            EbsManager.AllAttachmentsInScene.Remove(this);
        }
    }
}
