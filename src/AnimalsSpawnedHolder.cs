using UnityEngine;

/// <summary>
/// Moves the assigned animal under the object tagged Holder.
/// </summary>
public class AnimalsSpawnedHolder : MonoBehaviour
{

	public GameObject Animal;

	private GameObject AnimalHolder;

	void Start ()//find the holder object and parent the animal to it
	{
		// This needs exactly one object tagged Holder in the scene; without one, the next line
		// throws.
		AnimalHolder = GameObject.FindWithTag("Holder");
		Animal.transform.parent = AnimalHolder.transform;
	}
}
