// Stand-in for Easy Build System's events: the preview and storage events the game listens to,
// and the raise methods the manager, the placement, the storage and the terrain helpers call.
using System;
using EasyBuildSystem.Scripts.Internal.Components.Attachment;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;

namespace EasyBuildSystem.Scripts.Events
{
    public static class EbsEvents
    {
        /// <summary>A placement preview appeared.</summary>
        public static event Action OnPreviewCreated;

        /// <summary>A placement preview was taken away.</summary>
        public static event Action OnPreviewCanceled;

        /// <summary>The storage placed the pieces saved earlier; the argument holds the placed copies.</summary>
        public static event Action<EbsPrefab[]> OnStorageLoadedPrefabs;

        // The manager and the terrain helpers announce placing, destroying and terrain snapshots
        // here; no script of the game listens to them.
        public static void BuildPrefabPlaced(EbsPrefab prefab, EbsPrefab placed)
        {
        }

        public static void BuildPrefabPlacedOnAttachment(EbsPrefab prefab, EbsAttachment attachment)
        {
        }

        public static void BuildPrefabDestroyed(EbsPrefab prefab)
        {
        }

        public static void TerrainSaved()
        {
        }

        public static void Terrain1Saved()
        {
        }

        internal static void PreviewCreated()
        {
            OnPreviewCreated?.Invoke();
        }

        internal static void PreviewCanceled()
        {
            OnPreviewCanceled?.Invoke();
        }

        internal static void StorageLoadedPrefabs(EbsPrefab[] prefabs)
        {
            OnStorageLoadedPrefabs?.Invoke(prefabs);
        }
    }
}
