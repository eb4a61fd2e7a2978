// Asset stand-in for UFPS, the first-person player asset: the player's event handler, through
// which the game reads and sets the rounds loaded in each weapon slot and sees whether the player
// is zoomed in.
using UnityEngine;

public class vp_FPPlayerEventHandler : MonoBehaviour
{
    /// <summary>A value read with Get() and written with Set().</summary>
    public sealed class Value<T>
    {
        T m_Value;

        public T Get()
        {
            return m_Value;
        }

        public void Set(T value)
        {
            m_Value = value;
        }
    }

    /// <summary>Something the player is doing or not (aiming down the sights).</summary>
    public sealed class Activity
    {
        public bool Active;
    }

    // Rounds loaded in the weapon in each inventory slot.
    public readonly Value<int> Slot4AmmoCount = new Value<int>();
    public readonly Value<int> Slot11AmmoCount = new Value<int>();
    public readonly Value<int> Slot12AmmoCount = new Value<int>();
    public readonly Value<int> Slot13AmmoCount = new Value<int>();
    public readonly Value<int> Slot14AmmoCount = new Value<int>();
    public readonly Value<int> Slot16AmmoCount = new Value<int>();
    public readonly Value<int> Slot18AmmoCount = new Value<int>();

    /// <summary>Zoom.Active is true while the player is zoomed in.</summary>
    public readonly Activity Zoom = new Activity();
}
