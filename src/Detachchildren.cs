/*
 * On start, unparents each object listed in stufftodetach, leaving them at the scene root.
 */
using UnityEngine;

public class Detachchildren : MonoBehaviour
{
    public GameObject[] stufftodetach;

    // Use this for initialization
    void Start()
    {
        foreach (GameObject entry in stufftodetach)
        {
            entry.transform.parent = null;
        }
         



    }



}
