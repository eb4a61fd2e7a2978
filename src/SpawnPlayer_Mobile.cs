using UnityEngine;

public class SpawnPlayer_Mobile : MonoBehaviour
{
    //This scripts is attached to a empty prefab in the scene for the player to skapwn from
    public GameObject playerObject; //enter what player you want to use in the inspector

    void Awake()
    {
        // Runs in Awake so the player is created on scene load, at this spawner's position and
        // rotation.
        Instantiate(playerObject, transform.position, transform.rotation);
    }
     

    void Update()
    {

    }
}
