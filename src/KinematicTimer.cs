/*
 * Four seconds after start, this object's Rigidbody is made kinematic, so physics no longer moves
 * it.
 */
using UnityEngine;
using System.Collections;
using vp_Input = ControlFreak2.CF2Input;

public class KinematicTimer : MonoBehaviour
{
    public Rigidbody rb;

    // Use this for initialization
    void Start()
    {
        // rb is replaced with this object's own Rigidbody, whatever was assigned in the Inspector.
        rb = GetComponent<Rigidbody>();
        StartCoroutine(setkinematic());
    }

    IEnumerator setkinematic()
    {
        yield return new WaitForSeconds(4f);
        rb.isKinematic = true;
        StopCoroutine(setkinematic());
    }
}
