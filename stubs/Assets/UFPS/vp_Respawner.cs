// Asset stand-in for UFPS, the first-person player asset: vp_Respawner hides a thing when it dies
// and brings it back after its respawn time; vp_Remover destroys its object after its life time,
// counted from when the component is enabled.
using UnityEngine;

public class vp_Respawner : MonoBehaviour
{
    /// <summary>Seconds of game time before a dead thing comes back.</summary>
    public float RespawnTime = 10.0f;

    readonly vp_Timer.Handle m_Timer = new vp_Timer.Handle();

    /// <summary>Hides the object until RespawnTime has passed; a call while it is away does nothing.</summary>
    public void Die()
    {
        if (m_Timer.Active)
            return;
        gameObject.SetActive(false);
        vp_Timer.In(RespawnTime, Respawn, m_Timer);
    }

    void Respawn()
    {
        if (this != null)
            gameObject.SetActive(true);
    }

    void OnDestroy()
    {
        m_Timer.Cancel();
    }
}

public class vp_Remover : MonoBehaviour
{
    /// <summary>Seconds of game time from enabling to removal.</summary>
    public float LifeTime = 10.0f;

    readonly vp_Timer.Handle m_Timer = new vp_Timer.Handle();

    void OnEnable()
    {
        vp_Timer.In(LifeTime, Remove, m_Timer);
    }

    void OnDisable()
    {
        m_Timer.Cancel();
    }

    void Remove()
    {
        if (this != null)
            Destroy(gameObject);
    }
}
