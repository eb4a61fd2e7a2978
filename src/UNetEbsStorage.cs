/*
 * Connects the build system's storage to UNet so placed prefabs reach clients. On start it
 * registers every prefab in the manager's collection for client spawning and subscribes to the
 * storage-loaded event. When the server's storage loads prefabs, each one goes through
 * CmdRequestNewPlacement, which records it in UNetHandlers and broadcasts RpcPrefabPlacement so
 * clients instantiate a copy at the same pose.
 */
using UnityEngine;
using UnityEngine.Networking;
using EasyBuildSystem.Scripts.Events;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Components.Storage;

[RequireComponent(typeof(EbsStorage))]
[RequireComponent(typeof(NetworkIdentity))]
public class UNetEbsStorage : NetworkBehaviour
{
    /// <summary>
    /// Overwritten by every Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static UNetEbsStorage Instance;
    public EbsStorage Storage;

    private UNetHandlers Handlers;

    private void Awake()
    {
        Instance = this;
        Handlers = FindObjectOfType<UNetHandlers>();

        // On the server, both the storage's load and save flags are turned off.
        if (isServer && Storage != null)
        {
            Storage.LoadPrefabs = false;
            Storage.SavePrefabs = false;
        }
    }

    private void Start()
    {
        foreach (EbsPrefab prefab in EbsManager.Instance.Collection.Prefabs)
            ClientScene.RegisterPrefab(prefab.gameObject);

        EbsEvents.OnStorageLoadedPrefabs += OnStorageLoadedPrefabs;

        if (isServer && Storage != null)
        {
        }
    }

    private void OnDestroy()
    {
        // Removes the handler from the static event so a destroyed component is no longer called.
        EbsEvents.OnStorageLoadedPrefabs -= OnStorageLoadedPrefabs;
    }

    private void OnApplicationQuit()
    {
        if (isServer && Storage != null)
        {
        }
    }

    private void OnStorageLoadedPrefabs(EbsPrefab[] prefabs)
    {
        // Sends each prefab's id, the Unity instance id of its EbsPrefab component, and its
        // position and rotation.
        if (!isServer) return;

        foreach (EbsPrefab prefab in prefabs)
            CmdRequestNewPlacement(prefab.Id, prefab.GetInstanceID(), prefab.transform.position, prefab.transform.rotation);
    }

    [Command]
    public void CmdRequestNewPlacement(int prefabId, int instanceId, Vector3 position, Quaternion rotation)
    {
        if (!isServer)
            return;

        Handlers.AddNetworkEntity(new EntityData(prefabId, instanceId, position, rotation));
        RpcPrefabPlacement(prefabId, instanceId, position, rotation);
    }

    [ClientRpc]
    public void RpcPrefabPlacement(int prefabId, int instanceId, Vector3 position, Quaternion rotation)
    {
        // The server returns here, so only pure clients instantiate the copy.
        if (isServer)
            return;

        EbsPrefab prefab = EbsManager.Instance.GetPrefab(prefabId);
        // The id is written onto the object returned by GetPrefab before it is cloned.
        prefab.EntityInstanceId = instanceId;
        Instantiate(prefab.gameObject, position, rotation);
    }
}
