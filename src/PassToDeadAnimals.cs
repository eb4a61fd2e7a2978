using UnityEngine;

/// <summary>
/// Switched on by the kill scripts when the animal dies: sends the body to the dead-animal bin (the
/// object tagged DeadAnimals, which PauseGame empties), as PassToBin does for other things.
/// </summary>
public class PassToDeadAnimals : MonoBehaviour
{
    void OnEnable()
    {
        transform.parent = GameObject.FindWithTag("DeadAnimals").transform;
    }
}
