using System.Collections;
using UnityEngine;

/// <summary>
/// A door that BasicInteraction's hand key swings open or shut, with its sound, as FlapScript
/// moves a tent flap.
/// </summary>
public class DoorScript : MonoBehaviour
{
    public float DoorSpeed = 4f;
    public AudioSource Source;
    public AudioClip DoorSound;
    public Vector3 DoorOpen = new Vector3(0, 90, 0);
    public Vector3 DoorClose;

    /// <summary>
    /// The door starts shut; the status flips only after the swing ends.
    /// </summary>
    private bool DoorStatus = false;
    private bool CanUse = true;

    public void Interaction()
    {
        if (CanUse)
        {
            StartCoroutine(SwingDoor(DoorStatus ? DoorClose : DoorOpen));
        }
    }

    public IEnumerator SwingDoor(Vector3 dest)
    {
        CanUse = false;

        if (Source != null && DoorSound != null)
        {
            Source.PlayOneShot(DoorSound);
        }

        Quaternion target = Quaternion.Euler(dest);
        while (Quaternion.Angle(transform.localRotation, target) > 0.5f)
        {
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, Time.deltaTime * DoorSpeed);

            yield return null;
        }
        transform.localRotation = target;

        DoorStatus = !DoorStatus;

        CanUse = true;
    }
}
