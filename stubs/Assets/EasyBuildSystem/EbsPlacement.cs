// Stand-in for Easy Build System's placement base, which the first- and third-person placement
// scripts extend: the build mode, the selected piece and its preview, and placing or removing a
// piece where the camera's ray meets a collider. The subclasses read the keys and call in.
using System;
using EasyBuildSystem.Scripts.Events;
using EasyBuildSystem.Scripts.Internal.Components.Area;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal
{
    public enum EbsModeEnum
    {
        None,
        Placement,
        Destruction
    }

    public class EbsPlacement : MonoBehaviour
    {
        /// <summary>How far the camera's ray reaches, in world units.</summary>
        private const float MaxDistance = 30f;

        public KeyCode ValidateActionKey = KeyCode.Mouse0;
        public KeyCode CancelActionKey = KeyCode.Mouse1;

        public EbsModeEnum CurrentMode = EbsModeEnum.None;

        /// <summary>The catalogue piece that PlacePrefab places.</summary>
        public EbsPrefab CurrentPrefab;

        /// <summary>A copy of the selected piece, without colliders or scripts, that follows the ray.</summary>
        private GameObject Preview;
        private EbsPrefab PreviewOf;

        /// <summary>In destruction mode, the placed piece the ray meets now.</summary>
        private EbsPrefab RemovePreview;

        /// <summary>
        /// Switches mode. Leaving a mode cancels its preview (raising OnPreviewCanceled); entering
        /// placement creates the preview of the selected piece (raising OnPreviewCreated).
        /// </summary>
        public void ChangeMode(EbsModeEnum mode)
        {
            if (mode == CurrentMode)
                return;

            CancelPreview();
            CancelRemovePreview();

            CurrentMode = mode;

            if (CurrentMode == EbsModeEnum.Placement)
                CreatePreview();
        }

        /// <summary>Selects the piece to place; while placing, the preview shows the new piece.</summary>
        public void SelectPrefab(EbsPrefab prefab)
        {
            if (CurrentPrefab == prefab)
                return;

            CurrentPrefab = prefab;

            if (CurrentMode == EbsModeEnum.Placement)
            {
                CancelPreview();
                CreatePreview();
            }
        }

        /// <summary>
        /// Places the selected piece where the camera's ray meets a collider, facing the way the
        /// camera looks, through the manager. Nothing is placed when the ray meets nothing or the
        /// point is inside an area that forbids placement.
        /// </summary>
        public void PlacePrefab()
        {
            if (CurrentPrefab == null || EbsManager.Instance == null)
                return;

            RaycastHit hit;
            if (!Aim(out hit))
                return;

            EbsArea area = EbsManager.Instance.GetNearestArea(hit.point);
            if (area != null && !area.AllowPlacement)
                return;

            EbsManager.Instance.PlacePrefab(CurrentPrefab, hit.point, Facing());
        }

        /// <summary>Removes the placed piece that the camera's ray meets first, through the manager.</summary>
        public void RemovePrefab()
        {
            if (EbsManager.Instance == null)
                return;

            RaycastHit hit;
            if (!Aim(out hit))
                return;

            EbsPrefab piece = hit.collider.GetComponentInParent<EbsPrefab>();
            if (piece == null)
                return;

            if (piece == RemovePreview)
                RemovePreview = null;

            EbsManager.Instance.DestroyPrefab(piece);
        }

        /// <summary>Takes the placement preview away and raises OnPreviewCanceled; the mode stays.</summary>
        public void CancelPreview()
        {
            PreviewOf = null;

            if (Preview == null)
            {
                Preview = null;
                return;
            }

            Destroy(Preview);
            Preview = null;

            EbsEvents.PreviewCanceled();
        }

        /// <summary>Forgets the piece marked for removal; the mode stays.</summary>
        public void CancelRemovePreview()
        {
            RemovePreview = null;
        }

        /// <summary>
        /// Keeps the preview on the point the camera looks at, or the piece to remove under the
        /// ray. The subclasses read their keys first, then call this.
        /// </summary>
        public virtual void Update()
        {
            if (CurrentMode == EbsModeEnum.Placement)
            {
                if (Preview == null || PreviewOf != CurrentPrefab)
                {
                    CancelPreview();
                    CreatePreview();
                }

                MovePreview();
            }
            else if (CurrentMode == EbsModeEnum.Destruction)
            {
                RaycastHit hit;
                RemovePreview = Aim(out hit) ? hit.collider.GetComponentInParent<EbsPrefab>() : null;
            }
        }

        private void CreatePreview()
        {
            if (CurrentPrefab == null || Preview != null)
                return;

            // Cloned under an inactive holder, so that nothing on the copy wakes before its colliders
            // and scripts are stripped: the preview must not block the ray or act as a piece.
            GameObject holder = new GameObject("EbsPreviewHolder");
            holder.SetActive(false);

            GameObject preview = Instantiate(CurrentPrefab.gameObject, holder.transform);

            foreach (Collider collider in preview.GetComponentsInChildren<Collider>(true))
                DestroyImmediate(collider);

            foreach (MonoBehaviour script in preview.GetComponentsInChildren<MonoBehaviour>(true))
                DestroyImmediate(script);

            preview.name = CurrentPrefab.name + " (Preview)";
            preview.transform.SetParent(null);
            DestroyImmediate(holder);

            Preview = preview;
            PreviewOf = CurrentPrefab;
            MovePreview();

            EbsEvents.PreviewCreated();
        }

        private void MovePreview()
        {
            if (Preview == null)
                return;

            RaycastHit hit;
            if (!Aim(out hit))
            {
                Preview.SetActive(false);
                return;
            }

            Preview.SetActive(true);
            Preview.transform.position = hit.point;
            Preview.transform.rotation = Facing();
        }

        /// <summary>The camera that aims: the one on this object, else the main camera.</summary>
        private Transform Eye(out Camera camera)
        {
            camera = GetComponent<Camera>();
            if (camera == null)
                camera = Camera.main;

            return camera != null ? camera.transform : transform;
        }

        /// <summary>
        /// The nearest solid collider on the ray through the middle of the view, leaving out
        /// triggers and the colliders of the aiming player's own hierarchy.
        /// </summary>
        private bool Aim(out RaycastHit hit)
        {
            Camera camera;
            Transform eye = Eye(out camera);

            Ray ray = camera != null ? camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f)) : new Ray(eye.position, eye.forward);

            RaycastHit[] hits = Physics.RaycastAll(ray, MaxDistance);
            Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));

            foreach (RaycastHit candidate in hits)
            {
                if (candidate.collider.isTrigger)
                    continue;

                if (candidate.collider.transform.IsChildOf(eye.root))
                    continue;

                hit = candidate;
                return true;
            }

            hit = default(RaycastHit);
            return false;
        }

        /// <summary>Turned about the vertical axis only, to face the way the camera looks.</summary>
        private Quaternion Facing()
        {
            return Quaternion.Euler(0f, Eye(out _).eulerAngles.y, 0f);
        }
    }
}
