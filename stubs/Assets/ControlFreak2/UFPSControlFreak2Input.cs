// Asset stand-in for ControlFreak2's bridge to the first-person player (UFPS): the component on
// the player that carries touch input to the player. The vehicle, bed and chair scripts switch it
// off and on; the settings menu sets its look sensitivity; the game's equip buttons wield a
// weapon through it: the weapon object of that name under the player's camera comes out, and the
// one held before goes away.
using UnityEngine;

public class UFPSControlFreak2Input : MonoBehaviour
{
    /// <summary>Look speed on the horizontal (x) and vertical (y) axis.</summary>
    public Vector2 MouseLookSensitivity = new Vector2(3.0f, 3.0f);

    /// <summary>The weapon the player holds, or null with none in hand.</summary>
    public string WieldedWeapon { get; private set; }

    public void Equip9mmPistol()
    {
        Wield("9mmPistol");
    }

    public void Equip9mmSMG()
    {
        Wield("9mmSMG");
    }

    public void EquipC4()
    {
        Wield("C4");
    }

    public void EquipCrossBow()
    {
        Wield("CrossBow");
    }

    public void EquipBottleBomb()
    {
        Wield("BottleBomb");
    }

    /// <summary>Puts the held weapon away.</summary>
    public void hideweapon()
    {
        Wield(null);
    }

    void Wield(string weapon)
    {
        Show(false);
        WieldedWeapon = weapon;
        Show(true);
    }

    /// <summary>Shows or hides the held weapon's object under the camera, if there is one.</summary>
    void Show(bool active)
    {
        vp_FPCamera camera = GetComponentInChildren<vp_FPCamera>();
        Transform held = camera != null && WieldedWeapon != null ? camera.transform.Find(WieldedWeapon) : null;
        if (held != null)
            held.gameObject.SetActive(active);
    }
}
