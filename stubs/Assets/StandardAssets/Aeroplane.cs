// Stand-in for Standard Assets' aeroplane components: plain components that hold what the
// plane's enter script sets when the engine starts and stops. Nothing flies, sounds or spins.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class AeroplaneController : MonoBehaviour
    {
        /// <summary>Set while the player is flying the plane.</summary>
        public bool isinplane;
    }

    public class AeroplaneAudio : MonoBehaviour
    {
        /// <summary>Set by startaudio, cleared by resetaudio.</summary>
        public bool engineAudioOn;

        public void startaudio()
        {
            engineAudioOn = true;
        }

        public void resetaudio()
        {
            engineAudioOn = false;
        }
    }

    public class AeroplanePropellerAnimator : MonoBehaviour
    {
        /// <summary>How blurred the propeller is shown, 0 when it stands still.</summary>
        public float blur;

        public void Resetblur()
        {
            blur = 0f;
        }
    }

    public class AeroplaneUserControl4Axis : MonoBehaviour
    {
    }
}
