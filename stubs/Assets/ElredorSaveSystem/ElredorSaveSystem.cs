// Stand-in for the save system on the player: it holds the look and zoom sensitivities that the
// mouse-sensitivity sliders hand it.
using UnityEngine;

public class ElredorSaveSystem : MonoBehaviour
{
    /// <summary>The look sensitivity slider's value.</summary>
    public float slider;

    /// <summary>The zoom sensitivity slider's value.</summary>
    public float sliderzoom;
}
