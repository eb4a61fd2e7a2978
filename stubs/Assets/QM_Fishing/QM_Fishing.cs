// Stand-in for the fishing asset's player component: the fishing mode turns it on and off.
using UnityEngine;

public class QM_Fishing : MonoBehaviour
{
}
