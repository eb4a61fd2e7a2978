using UnityEngine;

/// <summary>
/// Moves the assigned animal under the object tagged "DangerZoneAnimals" at start.
/// </summary>
public class DangerZoneAnimalsHolder : MonoBehaviour
{
    public GameObject Animal;
    GameObject AnimalHolder;

    // Start is called before the first frame update
    void Start()
    {
        // Requires an active object with that tag, or the parent assignment throws.
        AnimalHolder = GameObject.FindWithTag("DangerZoneAnimals");
        Animal.transform.parent = AnimalHolder.transform;
    }
}
