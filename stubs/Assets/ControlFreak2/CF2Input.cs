// Asset stand-in for ControlFreak2, the touch-input asset: its static input and cursor classes.
// With no touch control on screen the asset passes the engine's own input through, so these read
// UnityEngine.Input and set UnityEngine.Cursor.
using UnityEngine;

namespace ControlFreak2
{
    /// <summary>The asset's drop-in for UnityEngine.Input.</summary>
    public static class CF2Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Input.GetKeyDown(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Input.GetKeyUp(key);
        }

        public static bool GetButton(string buttonName)
        {
            return Input.GetButton(buttonName);
        }

        public static float GetAxisRaw(string axisName)
        {
            return Input.GetAxisRaw(axisName);
        }
    }

    /// <summary>The asset's drop-in for UnityEngine.Cursor.</summary>
    public static class CFCursor
    {
        public static CursorLockMode lockState
        {
            get { return Cursor.lockState; }
            set { Cursor.lockState = value; }
        }

        public static bool visible
        {
            get { return Cursor.visible; }
            set { Cursor.visible = value; }
        }
    }
}
