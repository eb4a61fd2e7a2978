// Stand-in for the transform helper component: Clear removes every child of its object. The
// pause menu empties the dead-animal bin with it.
using UnityEngine;

public class TransformEx : MonoBehaviour
{
    /// <summary>Destroys every child of this object (at the end of the frame, as Destroy does).</summary>
    public void Clear()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
            Destroy(transform.GetChild(i).gameObject);
    }
}
