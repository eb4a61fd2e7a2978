// Asset stand-in for UFPS, the first-person player asset: health and damage. vp_DamageHandler is
// the health of a damageable thing (a rock, a tree, a fuel can, a C4 charge); vp_FPPlayerDamageHandler
// is the player's health, which the game's vitals (starving, thirst, cold, drowning, traps) drain.
using UnityEngine;

public class vp_DamageHandler : MonoBehaviour
{
    public float CurrentHealth = 10.0f;

    /// <summary>Prefabs spawned where the thing stood when it dies (debris, an explosion).</summary>
    public GameObject[] DeathSpawnObjects = new GameObject[0];

    /// <summary>Game time (Time.time) of the last damage taken.</summary>
    public float LastDamageTime { get; protected set; }

    public bool Dead { get; protected set; }

    /// <summary>
    /// Takes damage (weapons call it directly or by SendMessage("Damage", amount)). A disabled
    /// handler takes none: the game switches handlers off to make a thing unbreakable for now.
    /// Health at 0 or below kills.
    /// </summary>
    public virtual void Damage(float damage)
    {
        if (!enabled || Dead)
            return;
        CurrentHealth -= damage;
        LastDamageTime = Time.time;
        if (CurrentHealth <= 0f)
            Die();
    }

    /// <summary>Spawns the death objects where this stood and removes this object.</summary>
    public virtual void Die()
    {
        if (Dead)
            return;
        Dead = true;
        foreach (GameObject spawn in DeathSpawnObjects)
            if (spawn != null)
                Instantiate(spawn, transform.position, transform.rotation);
        Destroy(gameObject);
    }

    /// <summary>Dies on behalf of who caused it and who that one acted for (a grenade's timer sends it).</summary>
    public void DieBySources(Transform[] sourceAndOriginalSource)
    {
        Die();
    }
}

public class vp_FPPlayerDamageHandler : vp_DamageHandler
{
    /// <summary>Marks the player dead; the player object stays in the world.</summary>
    public override void Die()
    {
        Dead = true;
    }
}
