/*
 * On start, reparents Animal under the object tagged "NightAnimals", which must exist by then.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;

public class NightAnimalSpawnHolder : MonoBehaviour {

    public GameObject Animal;
    GameObject AnimalHolder;
	// Use this for initialization
	void Start () {
        AnimalHolder = GameObject.FindWithTag("NightAnimals");

        Animal.transform.parent = AnimalHolder.transform;
    }
	
}
