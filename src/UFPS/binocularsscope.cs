/*
 * Switches the player's view between binocular zoom and normal sight, following the UFPS Zoom
 * activity. Awake finds the scene's vp_FPPlayerEventHandler and vp_FPCamera and records the
 * camera's field of view and shake speed. OnGUI can run several times per frame and applies the
 * zoomed or default state on every call: the crosshair UI objects, camera FOV and shake, the
 * listed HUD objects, and the player's vp_SimpleCrosshair.
 */
using UnityEngine;

namespace UFPS
{
	public class binocularsscope : MonoBehaviour
	{
        [Tooltip("Assign the Default Cross Hair UI object here.")]
        public GameObject DefaultCrosshairUI;
        [Tooltip("Assign the Sniper Cross Hair UI object here.")]
        public GameObject SniperCrosshairUI;
        public GameObject[] stufftodisable;
        public GameObject AdvancedPlayerMobile;
        public float FieldOfViewSetting = 9.0f;
		protected vp_FPPlayerEventHandler m_Player;
        protected vp_FPCamera m_camera;
        private float DefaultShakeSpeed;
        private float DefaultFOV;
		
		protected virtual void Awake()
		{

			m_Player = FindObjectOfType(typeof(vp_FPPlayerEventHandler)) as vp_FPPlayerEventHandler;
            m_camera = FindObjectOfType(typeof(vp_FPCamera)) as vp_FPCamera;
            // Recorded once, so leaving zoom restores the FOV and shake the camera had at Awake,
            // even if other code changed them since.
            DefaultFOV = m_camera.RenderingFieldOfView;
            DefaultShakeSpeed = m_camera.ShakeSpeed;
        }

        void OnGUI()
        {
            // make sure user has populated the Sniper and Default UI elements
            if (DefaultCrosshairUI != null && SniperCrosshairUI != null)
            {
                // Show the Sniper Cross Hair when player is Zoomed.
                if (m_Player.Zoom.Active == true)
                {
                    // show the sniper crosshair
                    SniperCrosshairUI.SetActive(true);
                    // hide our default cross hair
                    DefaultCrosshairUI.SetActive(false);

                    m_camera.ShakeSpeed = 0;
                    m_camera.RenderingFieldOfView = FieldOfViewSetting;
                    
                    // With an empty stufftodisable array the loop body never runs, so the
                    // vp_SimpleCrosshair stays enabled while zoomed.
                    foreach (GameObject stuff in stufftodisable)
                    {
                        stuff.SetActive(false);
                        AdvancedPlayerMobile.GetComponent<vp_SimpleCrosshair>().enabled = false;
                    }
                }
                else
                {
                    foreach (GameObject stuff in stufftodisable)
                    {
                        stuff.SetActive(true);
                       
                    }
                    // hide our sniper cross hair
                    SniperCrosshairUI.SetActive(false);
                    // show our default cross hair
                    DefaultCrosshairUI.SetActive(true);

                    m_camera.RenderingFieldOfView = DefaultFOV;
                    m_camera.ShakeSpeed = DefaultShakeSpeed;

                    AdvancedPlayerMobile.GetComponent<vp_SimpleCrosshair>().enabled = true;
                }
            }
            else
            {
                // Logs on every OnGUI call until both are assigned; nothing else changes.
                Debug.Log("You must populate the DefaultCrosshairUI and SniperCrosshairUI in the Inspector!", gameObject);
            }
        }
    }
}
