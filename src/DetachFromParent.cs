/*
 * Unparents this object on Start so the former parent no longer moves it.
 */
using UnityEngine;

public class DetachFromParent : MonoBehaviour
{
    private void Start()
    {
        this.transform.parent = null;
    }
}
