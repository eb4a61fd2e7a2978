// Asset stand-in for UFPS, the first-person player asset: the base of the game's grenades. It
// holds the grenade's life time and the transforms of who threw it.
using UnityEngine;

public class vp_Grenade : MonoBehaviour
{
    /// <summary>Seconds of game time the grenade lives before it goes off.</summary>
    public float LifeTime = 3.0f;

    /// <summary>Who threw the grenade, and who that one acted for.</summary>
    protected Transform m_Source;
    protected Transform m_OriginalSource;
}
