/*
 * Plays the sound on the scene object named Apple and calls ateapple on MiniMapCircle's
 * PlayerMsgManager whenever the player enters this trigger. insideTrigger is set and cleared by
 * enter and exit but not read in this class.
 */
using UnityEngine;
using UnityEngine.UI;

public class EatFishtrigger : MonoBehaviour
{
    bool insideTrigger;

    GameObject Player;

    GameObject MiniMapCircle;

    public GameObject apple;

    // Use this for initialization
    void Start ()
    {
        Player = GameObject.Find("Player");

        MiniMapCircle = GameObject.Find("MiniMapCircle");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = true;



            GameObject.Find("Apple").GetComponent<AudioSource>().Play();

            MiniMapCircle.GetComponent<PlayerMsgManager>().ateapple();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
        }

    }
}
