/*
 * Keeps scene helper visuals in step with the building preview. While this component is enabled,
 * creating a preview makes the scene virtualizer build its marker primitives, and cancelling the
 * preview makes it remove them.
 */
using EasyBuildSystem.Scripts.Events;
using EasyBuildSystem.Scripts.Internal.Components.Virtualizer;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Utils
{
    public class EbsPreviewVirtualizer : MonoBehaviour
    {
        private EbsSceneVirtualizer Virtualizer;

        void Awake()
        {
            // Looked up once; if no virtualizer exists in the scene, both handlers do nothing.
            Virtualizer = FindObjectOfType<EbsSceneVirtualizer>();
        }

        void OnEnable()
        {
            // Paired with the removals in OnDisable, so a disabled or destroyed component stops
            // receiving these static events.
            EbsEvents.OnPreviewCreated += OnPreviewCreated;
            EbsEvents.OnPreviewCanceled += OnPreviewCanceled;
        }

        void OnDisable()
        {
            EbsEvents.OnPreviewCreated -= OnPreviewCreated;
            EbsEvents.OnPreviewCanceled -= OnPreviewCanceled;
        }

        void OnPreviewCreated()
        {
            if (Virtualizer == null)
                return;

            Virtualizer.VirtualizeScene();
        }

        void OnPreviewCanceled()
        {
            if (Virtualizer == null)
                return;

            Virtualizer.RemoveVirtualizer();
        }
    }
}
