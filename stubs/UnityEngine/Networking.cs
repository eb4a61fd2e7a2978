// Engine stand-in: the UNet high-level API (UnityEngine.Networking) the scripts use. This machine is
// a host, server and client at once: as in UNet, a scene object is spawned after it wakes, so
// isServer is false during Awake and true from Start on. There is no wire: a [Command] or
// [ClientRpc] method is a plain method and runs where it is called.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    /// <summary>Marks a method that a client asks the server to run.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandAttribute : Attribute
    {
    }

    /// <summary>Marks a method that the server asks every client to run.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ClientRpcAttribute : Attribute
    {
    }

    /// <summary>The object's identity on the network; the host needs nothing from it.</summary>
    public sealed class NetworkIdentity : MonoBehaviour
    {
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        /// <summary>
        /// True once the object is spawned on the host, which happens after Awake: false during
        /// Awake (and OnEnable), true from Start on.
        /// </summary>
        public bool isServer
        {
            get { return m_Started && !m_Destroyed; }
        }
    }

    public static class ClientScene
    {
        static readonly List<GameObject> s_Prefabs = new List<GameObject>();

        /// <summary>Records a prefab the client may be told to spawn; a second call keeps one entry.</summary>
        public static void RegisterPrefab(GameObject prefab)
        {
            if (prefab == null)
            {
                Debug.LogError("Could not register prefab because it was null");
                return;
            }
            if (!s_Prefabs.Contains(prefab))
                s_Prefabs.Add(prefab);
        }
    }
}
