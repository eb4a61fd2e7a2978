using UnityEngine;

public class FollowUniStorm : MonoBehaviour {
	public Transform player;

	//this script should be attached to the UniStormSystemPrefab to make the can follow the player on the map

	void Update(){
		// Follows the player only on x and z and keeps its own height, so the weather system stays
		// at the altitude it was placed at.
		transform.position = new Vector3(player.position.x,transform.position.y,player.position.z);
	}
}
