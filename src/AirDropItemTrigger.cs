/*
 * When a collider tagged Airplane enters, one randomly chosen prefab from itemPrefabs is spawned
 * at this object's position.
 */
using UnityEngine;

public class AirDropItemTrigger : MonoBehaviour {

	public bool hasSpawned;                   
	public GameObject[] itemPrefabs;                  
	public GameObject Player;
 

	void OnTriggerEnter(Collider other) {         
		if (other.tag == "Airplane") {
			if (!hasSpawned) {
				hasSpawned = true;                
				Spawn();
			}
		}
	}
	
	void Spawn() {
		// Random.Range with ints excludes the maximum, so with 3 prefabs the index is 0, 1 or 2.
		// Resetting hasSpawned lets every later entry spawn again.
		Instantiate (itemPrefabs [Random.Range (0, itemPrefabs.Length)], transform.position, Quaternion.identity);
		hasSpawned = false;
	}
}
