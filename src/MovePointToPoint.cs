/*
 * Moves Platform back and forth between StartPosition and EndPosition in local space, easing
 * toward the current target each frame and turning round once within 0.1 units of it.
 */
using UnityEngine;

public class MovePointToPoint : MonoBehaviour
{
    public Transform Platform;
    public Vector3 EndPosition = new Vector3(0f, 5f, 0f);
    public float Speed = 15f;
    public Vector3 StartPosition;

    private bool Ending;

    private void Update()
    {
        if (Vector3.Distance(Platform.transform.localPosition, EndPosition) <= 0.1f)
        {
            Ending = true;
        }

        if (Vector3.Distance(Platform.transform.localPosition, StartPosition) <= 0.1f)
        {
            Ending = false;
        }

        if (Ending)
        {
            // With Speed 15 at 60 fps, t is 0.25, so a quarter of the remaining gap closes each
            // frame; Lerp clamps t at 1.
            Platform.localPosition = Vector3.Lerp(Platform.localPosition, StartPosition, Speed * Time.deltaTime);
        }
        else
        {
            Platform.localPosition = Vector3.Lerp(Platform.localPosition, EndPosition, Speed * Time.deltaTime);
        }
    }

    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position + StartPosition, 0.5f);
        Gizmos.DrawWireSphere(transform.position + EndPosition, 0.5f);
    }
}
