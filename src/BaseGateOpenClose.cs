/*
 * Opens the gate object when a collider tagged "Player" enters this object's trigger, and closes
 * it when that collider leaves. Each change plays a named clip on the gate's Animation and its
 * AudioSource, and stores the new state in open.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseGateOpenClose : MonoBehaviour
{
    [Header("Interaction Settings")]
    public float InteractionDistance = 3f;
    public KeyCode InteractionKey = KeyCode.E;
    public bool open;
    public GameObject BaseGate;
    // Use this for initialization
    void Start()
    {

    }

    public void Open()
    {
        BaseGate.GetComponent<Animation>().Play("ExternalGateopen");
        BaseGate.GetComponent<AudioSource>().Play();
        open = true;

    }

    public void Close()
    {
        BaseGate.GetComponent<Animation>().Play("ExternalGateclose");
        BaseGate.GetComponent<AudioSource>().Play();
        open = false;

    }
    /// <summary>
    /// Unity calls this only if this object has a trigger collider; each entering collider triggers
    /// one call.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Open();
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            Close();
        }
    }
}
