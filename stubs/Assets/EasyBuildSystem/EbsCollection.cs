// Stand-in for Easy Build System's collection: the catalogue of the pieces a manager can build.
using System.Collections.Generic;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Collection
{
    public class EbsCollection : ScriptableObject
    {
        /// <summary>The catalogue pieces, in menu order.</summary>
        public List<EbsPrefab> Prefabs = new List<EbsPrefab>();

        /// <summary>
        /// True when the catalogue cannot be used: no list, or an entry that is missing or destroyed.
        /// Duplicate ids are allowed; lookups take the first.
        /// </summary>
        public bool CheckIfIsCorrupted()
        {
            if (Prefabs == null)
                return true;

            foreach (EbsPrefab prefab in Prefabs)
                if (prefab == null)
                    return true;

            return false;
        }
    }
}
