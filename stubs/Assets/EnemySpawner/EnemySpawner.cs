// Stand-in for the enemy spawner asset: it spawns its prefab at its own place every TimeSpawn
// seconds until MaxObject of its spawns exist. The old furnace hands out smelted ore through it.
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{
    /// <summary>What is spawned.</summary>
    public GameObject Prefab;

    /// <summary>How many of its spawns may exist at once.</summary>
    public int MaxObject = 1;

    /// <summary>Seconds between spawns.</summary>
    public float TimeSpawn = 5f;

    readonly List<GameObject> m_Spawned = new List<GameObject>();
    float m_Timer;

    /// <summary>The spawns that still exist.</summary>
    int SpawnedCount()
    {
        m_Spawned.RemoveAll(spawned => spawned == null);
        return m_Spawned.Count;
    }

    void Update()
    {
        m_Timer += Time.deltaTime;
        if (m_Timer < TimeSpawn)
            return;
        m_Timer = 0f;
        if (Prefab != null && SpawnedCount() < MaxObject)
            m_Spawned.Add(Instantiate(Prefab, transform.position, transform.rotation));
    }
}
