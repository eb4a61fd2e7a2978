using EasyBuildSystem.Scripts.Components.Detection;
using EasyBuildSystem.Scripts.Events;
using EasyBuildSystem.Scripts.Internal.Components.Area;
using EasyBuildSystem.Scripts.Internal.Components.Attachment;
using EasyBuildSystem.Scripts.Internal.Components.Collection;
using EasyBuildSystem.Scripts.Internal.Components.Overlap;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Components.Type;
using EasyBuildSystem.Scripts.Internal.Components.Utils;
using System.Collections.Generic;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal
{
    /// <summary>
    /// Represents the EBS Manager API for building system.
    /// </summary>
    [System.Serializable]
    public class EbsManager : EbsEntity
    {
        /// <summary>
        /// Used to store all placed prefabs in scene.
        /// </summary>
        public static List<EbsPrefab> AllPrefabsInScene = new List<EbsPrefab>();

        /// <summary>
        /// Used to store all placed areas in scene.
        /// </summary>
        public static List<EbsArea> AllAreasInScene = new List<EbsArea>();

        /// <summary>
        /// Used to store all placed attachments in scene.
        /// </summary>
        public static List<EbsAttachment> AllAttachmentsInScene = new List<EbsAttachment>();

        /// <summary>
        /// Used to store all placed overlaps in scene.
        /// </summary>
        public static List<EbsOverlap> AllOverlapsInScene = new List<EbsOverlap>();

        /// <summary>
        /// Represents the collection used for prefabs.
        /// </summary>
        public EbsCollection Collection;

        /// <summary>
        /// Represents the instance of manager.
        /// </summary>
        public static EbsManager Instance;

        /// <summary>
        /// Returns the detection API for defined raycast detection.
        /// </summary>
        public EbsDetection Detection
        {
            // A new instance is built on every read, so no detection state carries over between
            // calls.
            get { return new EbsDetection(); }
        }

        /// <summary>
        /// Place a prefab in the define position/rotation.
        /// </summary>
        /// <param name="prefab">The prefab instance (from pool/collection).</param>
        /// <param name="position">The defined position.</param>
        /// <param name="rotation">The defined rotation.</param>
        /// <param name="parent">The defined parent.</param>
        /// <param name="attachment">The attachment the prefab is placed on.</param>
        public EbsPrefab PlacePrefab(EbsPrefab prefab, Vector3 position, Quaternion rotation, Transform parent = null, EbsAttachment attachment = null)
        {
            // A null prefab places nothing, raises no events and returns null.
            if (prefab == null)
                return null;

            // Construct prefab
            var placedPrefab = Instantiate(prefab, position, rotation);

            // Instantiate appends "(Clone)" to the name, so the catalogue name is copied back to
            // keep name lookups matching.
            placedPrefab.name = prefab.name;

            // A destroyed parent is treated as absent. SetParent keeps world space, so the given
            // position and rotation survive parenting.
            if (parent)
            {
                placedPrefab.transform.SetParent(parent);
            }

            AllPrefabsInScene.Add(placedPrefab);

            // The attachment event is raised before the general placed event, so its handlers run
            // first.
            if (attachment != null)
            {
                EbsEvents.BuildPrefabPlacedOnAttachment(prefab, attachment);
            }

            EbsEvents.BuildPrefabPlaced(prefab, placedPrefab);

            return placedPrefab;
        }

        /// <summary>
        /// Destroy a prefab.
        /// </summary>
        public void DestroyPrefab(EbsPrefab prefab)
        {
            if (prefab == null)
                return;

            // Destroy is deferred to the end of the frame, so handlers of the destroyed event
            // still receive a live object.
            Destroy(prefab.gameObject);

            EbsEvents.BuildPrefabDestroyed(prefab);
        }

        /// <summary>
        /// Returns all prefabs in current collection.
        /// </summary>
        public EbsPrefab[] GetAllPrefabs()
        {
            // With no collection loaded the caller gets null, not an empty array.
            if (Collection == null)
                return null;

            if (Collection.Prefabs.Count < 0)
                return null;

            // The array is a copy, so changing it leaves the collection untouched. An empty
            // collection yields an empty array.
            return Collection.Prefabs.ToArray();
        }

        /// <summary>
        /// Returns a prefab from current collection by the define name ID.
        /// </summary>
        public EbsPrefab GetPrefab(string name)
        {
            if (Collection == null)
                return null;

            if (Collection.Prefabs.Count < 0)
                return null;

            // With duplicate names the first match wins. No match returns null.
            return Collection.Prefabs.Find(entry => entry.Name == name);
        }

        /// <summary>
        /// Returns a prefab from current collection by the define ID.
        /// </summary>
        public EbsPrefab GetPrefab(int id)
        {
            if (Collection == null)
                return null;

            if (Collection.Prefabs.Count < 0)
                return null;

            // With duplicate ids the first match wins. No match returns null.
            return Collection.Prefabs.Find(entry => entry.Id == id);
        }

        /// <summary>
        /// Returns the area based on define position.
        /// </summary>
        public EbsArea GetNearestArea(Vector3 position)
        {
            // The scene is scanned on every call. The first area whose radius contains the
            // position is returned, which is not necessarily the closest.
            var areas = FindObjectsOfType<EbsArea>();

            foreach (EbsArea area in areas)
            {
                if (area == null)
                    continue;

                if (!area.gameObject.activeSelf)
                    continue;

                // A distance exactly equal to the radius counts as inside.
                if (Vector3.Distance(position, area.transform.position) > area.Radius)
                    continue;

                return area;
            }

            return null;
        }

        /// <summary>
        /// Enable attachments to show on scene.
        /// </summary>
        public void EnableAllAttachments()
        {
            foreach (EbsAttachment attachment in AllAttachmentsInScene)
            {
                if (attachment == null)
                    continue;

                attachment.EnableAttachment();
            }
        }

        /// <summary>
        /// Disable attachments to hide on scene.
        /// </summary>
        public void DisableAllAttachments()
        {
            foreach (EbsAttachment attachment in AllAttachmentsInScene)
            {
                if (attachment == null)
                    continue;

                attachment.DisableAttachment();
            }
        }

        /// <summary>
        /// Enable all attachments of define type when position is near define distance.
        /// Attachments within the distance that are of a different type are hidden.
        /// </summary>
        public void EnableAllAttachmentsOfType(EbsType type, Vector3 position, float distance = Mathf.Infinity)
        {
            foreach (EbsAttachment attachment in AllAttachmentsInScene)
            {
                if (attachment == null)
                    continue;

                // Attachments beyond the distance keep whatever state they had. The default of
                // infinity reaches every attachment.
                if (Vector3.Distance(position, attachment.transform.position) <= distance)
                {
                    if (attachment.Type == type)
                    {
                        attachment.EnableAttachment();
                    }
                    else
                    {
                        attachment.DisableAttachment();
                    }
                }
            }
        }

        private void Awake()
        {
            // With several managers, the last one to wake becomes the instance.
            Instance = this;

            if (Collection == null || Collection.CheckIfIsCorrupted())
            {
                // A null collection makes the lookups return null and makes the placement Update
                // return early.
                Collection = null;

                Debug.LogWarning("The collection could not be loaded.");
            }
        }

        private void OnEnable()
        {

        }
    }
}
