// Stand-in for the third-person controller on the player: a component that PlayerManagement turns
// on and off with the pose.
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
}
