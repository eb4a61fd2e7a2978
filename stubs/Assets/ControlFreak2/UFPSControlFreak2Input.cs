// Asset stand-in for ControlFreak2's bridge to the first-person player (UFPS): the component on
// the player that carries touch input to the player. The vehicle, bed and chair scripts switch it
// off and on; the settings menu sets its look sensitivity; the game's equip buttons wield a
// weapon through it.
using UnityEngine;

public class UFPSControlFreak2Input : MonoBehaviour
{
    /// <summary>Look speed on the horizontal (x) and vertical (y) axis.</summary>
    public Vector2 MouseLookSensitivity = new Vector2(3.0f, 3.0f);

    /// <summary>The weapon the player holds, or null with none in hand.</summary>
    public string WieldedWeapon { get; private set; }

    public void Equip9mmPistol()
    {
        WieldedWeapon = "9mmPistol";
    }

    public void Equip9mmSMG()
    {
        WieldedWeapon = "9mmSMG";
    }

    public void EquipC4()
    {
        WieldedWeapon = "C4";
    }

    public void EquipCrossBow()
    {
        WieldedWeapon = "CrossBow";
    }

    public void EquipBottleBomb()
    {
        WieldedWeapon = "BottleBomb";
    }

    /// <summary>Puts the held weapon away.</summary>
    public void hideweapon()
    {
        WieldedWeapon = null;
    }
}
