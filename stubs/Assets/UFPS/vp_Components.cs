// Asset stand-in for UFPS, the first-person player asset: the player's controller, camera, HUD,
// crosshair and footstep effects, and the water volume that makes the player swim. Nothing here is
// simulated or drawn; each holds the settings and the enabled state the game's scripts set (on a
// ladder, in a vehicle, in bed, zoomed in).
using UnityEngine;

public class vp_FPController : MonoBehaviour
{
    public float MotorAcceleration = 0.18f;
    public bool MotorFreeFly = false;
    public float PhysicsGravityModifier = 0.2f;
    public float PhysicsSlopeSlideLimit = 45.0f;
    public float PhysicsSlopeSlidiness = 0.15f;
}

public class vp_FPCamera : MonoBehaviour
{
    public float RenderingFieldOfView = 60.0f;
    public float ShakeSpeed = 0.1f;
}

public class vp_SimpleHUD : MonoBehaviour
{
}

public class vp_SimpleCrosshair : MonoBehaviour
{
}

public class vp_PlayerFootFXHandler : MonoBehaviour
{
}

public class vp_SwimmingTrigger : MonoBehaviour
{
}

namespace vp_FPController_Extended
{
}
