using UnityEngine;

/// <summary>
/// Hides the on-screen touch controls while another control takes over (the raft) and shows them
/// again after.
/// </summary>
public class DisableEnableTouchController : MonoBehaviour
{
    public GameObject[] TouchControls;

    public void inactive()
    {
        foreach (GameObject control in TouchControls)
        {
            control.SetActive(false);
        }
    }

    public void active()
    {
        foreach (GameObject control in TouchControls)
        {
            control.SetActive(true);
        }
    }
}
