// Stand-in for the car asset: plain components holding what the pickup's enter script sets when
// the engine starts and stops and the player gets in and out. Nothing drives.
using UnityEngine;

public class car : MonoBehaviour
{
    /// <summary>Set while the player drives.</summary>
    public bool controlled;

    /// <summary>Set while the handbrake is on.</summary>
    public bool braked;

    /// <summary>Set while the player is out of the car.</summary>
    public bool playerout = true;

    public void controlon()
    {
        controlled = true;
    }

    public void controloff()
    {
        controlled = false;
    }

    /// <summary>Puts the handbrake on.</summary>
    public void EmergancyHandBrake()
    {
        braked = true;
    }
}

/// <summary>The car's gearbox: turned on with the engine.</summary>
public class GearBox : MonoBehaviour
{
}

/// <summary>The car's collision sounds: turned on with the engine.</summary>
public class collisionSound : MonoBehaviour
{
}
