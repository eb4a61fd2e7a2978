// Stand-in for the example player health of the hazard sample: health that hazards reduce until
// the player is dead.
using UnityEngine;

public class ExamplePlayerHealth : MonoBehaviour
{
    /// <summary>The player's health; dead at 0.</summary>
    public int health = 100;

    public bool isDead
    {
        get { return health <= 0; }
    }

    /// <summary>Takes damage from health, down to 0 at most.</summary>
    public void ReduceHealth(int damage)
    {
        if (isDead)
            return;
        health = Mathf.Max(health - damage, 0);
    }
}
