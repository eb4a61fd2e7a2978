// Stand-in for Easy Build System's buildable piece: the component on every piece of the catalogue
// and on each copy placed in the world, and the detection component that pieces carry beside it.
using EasyBuildSystem.Scripts.Internal.Components.Utils;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Prefab
{
    /// <summary>
    /// A buildable piece. Id finds it in the collection and is what the storage saves; Name is the
    /// name shown in menus. EntityInstanceId (from EbsEntity) is the instance id the network gives.
    /// </summary>
    public class EbsPrefab : EbsEntity
    {
        public int Id;
        public string Name;
    }

    /// <summary>Sits on a piece beside EbsPrefab; scripts that turn a piece into scenery remove it.</summary>
    public class EbsPrefabDetection : MonoBehaviour
    {
    }
}
