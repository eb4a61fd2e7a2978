/*
 * Tells the tagged Player's PlayerVitalsExample when the player enters or leaves this trigger,
 * calling AtFire on entry and NotAtFire on exit.
 */
using UnityEngine;

public class PlayerVitalsFire : MonoBehaviour
{
    private GameObject player;



    void Start()
    {
        player = GameObject.FindWithTag("Player");
    }

    void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "Player"))
        {
            player.GetComponent<PlayerVitalsExample>().AtFire();

        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            player.GetComponent<PlayerVitalsExample>().NotAtFire();
        }
    }
}
