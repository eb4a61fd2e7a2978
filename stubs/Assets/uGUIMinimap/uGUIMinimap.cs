// Stand-in for the uGUI minimap: only its header text, which names the zone the player is in.
using UnityEngine;
using UnityEngine.UI;

public class uGUIMinimap : MonoBehaviour
{
    /// <summary>The header above the map that shows the area's name.</summary>
    public Text headerAreaText;
}
