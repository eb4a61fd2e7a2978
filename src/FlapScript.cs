/*
 * Slides a flap between two local positions, FlapOpen and FlapClose, when Interaction is called,
 * and plays an optional sound once per move. FlapStatus starts true, so the first call closes the
 * flap; CanUse makes calls do nothing while a move is running.
 */
using System.Collections;
using UnityEngine;

public class FlapScript : MonoBehaviour
{
    public float FlapSpeed;
    public AudioSource Source;
    public AudioClip FlapSound;
    public Vector3 FlapOpen;
    public Vector3 FlapClose;

    private bool FlapStatus = true;
    private bool CanUse = true;


    public void Interaction()
    {
        if (CanUse)
        {
            if (FlapStatus)
            {
                StartCoroutine(MoveFlap(FlapClose));
            }
            else
            {
                StartCoroutine(MoveFlap(FlapOpen));
            }
        }
    }

    public IEnumerator MoveFlap(Vector3 dest)
    {
        CanUse = false;

        if (Source != null && FlapSound != null)
        {
            Source.PlayOneShot(FlapSound);
        }

        // Lerp with t = FlapSpeed × deltaTime closes a fixed share of the gap each frame: at speed
        // 5 and 60 fps that is about 8%.
        while (Vector3.Distance(transform.localPosition, dest) > 0.001f)
        {
            transform.localPosition = Vector3.Lerp(transform.localPosition, dest, Time.deltaTime * FlapSpeed);

            yield return null;
        }

        FlapStatus = !FlapStatus;

        CanUse = true;

        yield return null;
    }

}
