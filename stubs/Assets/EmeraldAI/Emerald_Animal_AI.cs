// Stand-in for Emerald AI's animal component: it holds the animal's health. Damage lowers it; at
// 0 the animal dies and the component turns itself off, which the kill scripts watch for.
using UnityEngine;

public class Emerald_Animal_AI : MonoBehaviour
{
    /// <summary>The animal's health; it dies at 0.</summary>
    public int CurrentHealth = 100;

    public bool IsDead
    {
        get { return CurrentHealth <= 0; }
    }

    /// <summary>Takes damage from the animal's health; at 0 it dies and this component turns off.</summary>
    public void Damage(int damageAmount)
    {
        if (IsDead)
            return;
        CurrentHealth = Mathf.Max(CurrentHealth - damageAmount, 0);
        if (IsDead)
            enabled = false;
    }
}
