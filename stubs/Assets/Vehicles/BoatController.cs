// Stand-in for the boat asset's controller: a plain component holding whether the player steers
// the boat, as the raft and speedboat enter scripts set it. Nothing moves.
using UnityEngine;

public class BoatController : MonoBehaviour
{
    /// <summary>Set while the player is in the boat.</summary>
    public bool canControl;
}
