/*
 * Builds see-through marker primitives over the scene's areas, overlaps and attachments so their
 * extent and placement rules can be seen. VirtualizeScene builds each enabled category, and
 * RemoveVirtualizer destroys all markers and resets the tracking lists. Areas and attachments are
 * tinted green when placement is allowed and red when it is not, while overlaps are always green.
 * Each marker gets its own copy of PreviewMaterial, loses its collider and is parented to the
 * object it shows. Because each category is built only while its list is empty, calling
 * VirtualizeScene again does not duplicate markers until RemoveVirtualizer clears them.
 */
using EasyBuildSystem.Scripts.Internal.Components.Attachment;
using EasyBuildSystem.Scripts.Internal.Components.Area;
using EasyBuildSystem.Scripts.Internal.Components.Overlap;
using EasyBuildSystem.Scripts.Internal.Components.Utils;
using System.Collections.Generic;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Virtualizer
{
    public class EbsSceneVirtualizer : EbsEntity
    {
        /// <summary>
        /// Required; when it is null, VirtualizeScene creates nothing.
        /// </summary>
        public Material PreviewMaterial;
        /// <summary>
        /// Alpha applied to each marker's material color.
        /// </summary>
        public float PreviewAlpha = 0.5F;
        public bool VirtualizeOnStart = true;
        public bool VirtualizeAreas = true;
        public bool VirtualizeOverlaps = true;
        public bool VirtualizeAttachments = true;
        /// <summary>
        /// Set true after VirtualizeScene and false after RemoveVirtualizer.
        /// </summary>
        [HideInInspector]
        public bool SceneAlreadyVirtualized;
        /// <summary>
        /// Each list tracks its category's markers for later removal and acts as the built-once
        /// guard.
        /// </summary>
        [HideInInspector]
        public List<GameObject> VirtualizedAreas = new List<GameObject>();
        [HideInInspector]
        public List<GameObject> VirtualizedOverlaps = new List<GameObject>();
        [HideInInspector]
        public List<GameObject> VirtualizedAttachments = new List<GameObject>();

        public void VirtualizeScene()
        {
            if (PreviewMaterial == null)
                return;

            if (VirtualizeAreas)
                InitializeAreas();

            if (VirtualizeOverlaps)
                InitializeOverlaps();

            if (VirtualizeAttachments)
                InitializeAttachments();

            // Set even when some categories are turned off or found nothing.
            SceneAlreadyVirtualized = true;
        }

        public void RemoveVirtualizer()
        {
            // Markers may already be gone, for example destroyed together with their parent, so
            // null entries are skipped.
            if (VirtualizedAreas != null)
                foreach (GameObject primitive in VirtualizedAreas)
                    if (primitive != null)
                        DestroyImmediate(primitive.gameObject);

            if (VirtualizedOverlaps != null)
                foreach (GameObject primitive in VirtualizedOverlaps)
                    if (primitive != null)
                        DestroyImmediate(primitive.gameObject);

            if (VirtualizedAttachments != null)
                foreach (GameObject primitive in VirtualizedAttachments)
                    if (primitive != null)
                        DestroyImmediate(primitive.gameObject);

            // Fresh lists let the next VirtualizeScene rebuild every category.
            VirtualizedAreas = new List<GameObject>();
            VirtualizedOverlaps = new List<GameObject>();
            VirtualizedAttachments = new List<GameObject>();
            SceneAlreadyVirtualized = false;
        }

        private void Start()
        {
            if (VirtualizeOnStart)
                VirtualizeScene();
        }

        /// <summary>
        /// Initialize EBS Areas in scene by create a primitive of each EbsArea position/type.
        /// </summary>
        private void InitializeAreas()
        {
            // If no areas were found last time, the list is still empty, so the scene is searched
            // again.
            if (VirtualizedAreas.Count > 0)
                return;

            EbsArea[] areasList = FindObjectsOfType<EbsArea>();

            foreach (EbsArea area in areasList)
            {
                var _primitive = GameObject.CreatePrimitive(PrimitiveType.Sphere);

                // The primitive's built-in collider is removed so the marker does not block
                // physics or raycasts.
                EbsUtility.RemoveAllCollidersInChildren(_primitive);

                // A per-marker copy, so tinting one does not change the shared material asset.
                var _previewMat = new Material(PreviewMaterial);

                if (area.AllowPlacement)
                    _previewMat.color = new Color(0, 255f, 0, PreviewAlpha);
                else
                    _previewMat.color = new Color(255f, 0, 0, PreviewAlpha);

                EbsUtility.ChangeAllMaterialsInChildren(_primitive, _previewMat);
                // With worldPositionStays false, the sphere keeps its zero local position and sits
                // at the area's center, inheriting its scale.
                _primitive.transform.SetParent(area.transform, false);
                // A unit sphere scaled by Radius, so its diameter equals Radius in the area's
                // local units.
                _primitive.transform.localScale = _primitive.transform.localScale * area.Radius;
                VirtualizedAreas.Add(_primitive);
            }
        }

        /// <summary>
        /// Initialize EBS Overlaps in scene by create a primitive of EbsOverlaps position/type.
        /// </summary>
        private void InitializeOverlaps()
        {
            if (VirtualizedOverlaps.Count > 0)
                return;

            EbsOverlap[] overlapsList = FindObjectsOfType<EbsOverlap>();

            foreach (EbsOverlap overlap in overlapsList)
            {
                var _primitive              = GameObject.CreatePrimitive(PrimitiveType.Sphere);

                EbsUtility.RemoveAllCollidersInChildren(_primitive);

                var _previewMat             = new Material(PreviewMaterial);

                _previewMat.color           = new Color(0, 255f, 0, PreviewAlpha);
                EbsUtility.ChangeAllMaterialsInChildren(_primitive, _previewMat);
                // Position and scale are set in world space before parenting, and SetParent keeps
                // the world transform. The sphere's world diameter is therefore Radius, whatever
                // the overlap's own scale.
                _primitive.transform.position   = overlap.transform.position;
                _primitive.transform.localScale = new Vector3(overlap.Radius, overlap.Radius, overlap.Radius) * 1;
                _primitive.transform.SetParent(overlap.transform);
                VirtualizedOverlaps.Add(_primitive);
            }
        }

        /// <summary>
        /// Initialize EBS Attachments in scene by create a primitive of each EbsAttachment position/type.
        /// </summary>
        private void InitializeAttachments()
        {
            if (VirtualizedAttachments.Count > 0)
                return;

            EbsAttachment[] attachmentsList = FindObjectsOfType<EbsAttachment>();

            foreach (EbsAttachment attachment in attachmentsList)
            {
                // Attachments marked ConstantState get no marker.
                if (attachment.ConstantState)
                    continue;

                var _primitive = GameObject.CreatePrimitive(PrimitiveType.Cube);

                EbsUtility.RemoveAllCollidersInChildren(_primitive);

                var _previewMat = new Material(PreviewMaterial);

                if (attachment.AllowPlacement)
                    _previewMat.color = new Color(0, 255f, 0, PreviewAlpha);
                else
                    _previewMat.color = new Color(255f, 0, 0, PreviewAlpha);

                EbsUtility.ChangeAllMaterialsInChildren(_primitive, _previewMat);
                // Center is added as a world offset without applying the attachment's rotation.
                _primitive.transform.position    = attachment.transform.position + attachment.Center;
                _primitive.transform.rotation    = attachment.transform.rotation;
                // Slightly larger than Size; for example, (1, 2, 1) becomes (1.01, 2.01, 1.01).
                _primitive.transform.localScale  = attachment.Size + new Vector3(0.01F, 0.01F, 0.01F);
                _primitive.transform.SetParent(attachment.transform);

                VirtualizedAttachments.Add(_primitive);
            }
        }
    }
}
