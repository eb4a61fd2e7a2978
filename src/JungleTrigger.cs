/*
 * Shows the jungle object while a Player-tagged collider is inside this trigger and hides it on
 * exit.
 */
using UnityEngine;

public class JungleTrigger : MonoBehaviour {
    public GameObject jungle;


	// Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            enable();
        }

    }
    /// <summary>
    /// Any Player exit hides it, even if another Player collider is still inside.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            disable();
        }
    }
    public void enable()
    {
        jungle.SetActive(true);
    }
    public void disable()
    {
        jungle.SetActive(false);
    }
}
