// Stand-in for the third-person weapon on the main camera: a component that PlayerManagement
// turns on and off with the sword.
using UnityEngine;

public class PlayerWeapon : MonoBehaviour
{
}
