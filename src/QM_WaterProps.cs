/*
 * Flags whether fishing is allowed on this water object.
 */
using UnityEngine;

public class QM_WaterProps : MonoBehaviour
{
    public bool canBeFished = false;
}
