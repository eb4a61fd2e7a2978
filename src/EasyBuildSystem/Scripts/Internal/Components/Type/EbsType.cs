/*
 * A ScriptableObject asset pairing a display name with a numeric id for a custom type.
 */
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Type
{
    [System.Serializable]
    public class EbsType : ScriptableObject
    {
        public string Name = "New Custom Type";
        public int UniqueId = 1;
    }
}
