// Stand-in for Easy Build System's events: static events that the manager, the placement, the
// storage and the terrain helpers raise, through the raise methods below.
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

        /// <summary>A piece was placed: the catalogue piece, then the placed copy.</summary>
        public static event Action<EbsPrefab, EbsPrefab> OnPrefabPlaced;

        /// <summary>A piece was placed on an attachment.</summary>
        public static event Action<EbsPrefab, EbsAttachment> OnPrefabPlacedOnAttachment;

        /// <summary>A placed piece was destroyed (it goes at the end of the frame).</summary>
        public static event Action<EbsPrefab> OnPrefabDestroyed;

        /// <summary>A terrain helper took its snapshot of the terrain.</summary>
        public static event Action OnTerrainSaved;

        /// <summary>The second terrain helper took its snapshot of the second terrain.</summary>
        public static event Action OnTerrain1Saved;

        public static void BuildPrefabPlaced(EbsPrefab prefab, EbsPrefab placed)
        {
            OnPrefabPlaced?.Invoke(prefab, placed);
        }

        public static void BuildPrefabPlacedOnAttachment(EbsPrefab prefab, EbsAttachment attachment)
        {
            OnPrefabPlacedOnAttachment?.Invoke(prefab, attachment);
        }

        public static void BuildPrefabDestroyed(EbsPrefab prefab)
        {
            OnPrefabDestroyed?.Invoke(prefab);
        }

        public static void TerrainSaved()
        {
            OnTerrainSaved?.Invoke();
        }

        public static void Terrain1Saved()
        {
            OnTerrain1Saved?.Invoke();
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
