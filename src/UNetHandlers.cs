/*
 * EntityData stores one placed prefab: its prefab id, instance id, position and rotation.
 * UNetHandlers keeps a list of these on the server. It adds a copy of each entry and removes the
 * first entry whose instance id matches. Both methods do nothing off the server.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections.Generic;

[Serializable]
public class EntityData
{
    public int Id;
    public int InstanceId;
    public Vector3 Position;
    public Quaternion Rotation;

    public EntityData()
    {
    }

    public EntityData(int id, int instanceId, Vector3 position, Quaternion rotation)
    {
        Id = id;
        InstanceId = instanceId;
        Position = position;
        Rotation = rotation;
    }
}

[RequireComponent(typeof(NetworkIdentity))]
public class UNetHandlers : NetworkBehaviour
{
    public List<EntityData> NetworkEntities = new List<EntityData>();

    public void AddNetworkEntity(EntityData data)
    {
        if (!isServer) return;
        if (data == null) return;

        // Stores a new object, so later changes to the caller's data leave the list unchanged.
        NetworkEntities.Add(new EntityData(data.Id, data.InstanceId, data.Position, data.Rotation));
    }

    public void RemoveNetworkEntity(int instanceId)
    {
        if (!isServer) return;

        foreach (EntityData entity in NetworkEntities)
        {
            if (entity == null || entity.InstanceId != instanceId)
                continue;

            // The break right after Remove is needed: continuing a foreach over a modified List
            // throws. Only the first match is removed, so duplicate instance ids stay in the list.
            NetworkEntities.Remove(entity);
            break;
        }
    }
}
