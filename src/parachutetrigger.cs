/*
 * When a collider tagged chute enters, stores 1 under the disablechute PlayerPrefs key, which
 * checkdrop reads every frame.
 */
using UnityEngine;

public class parachutetrigger : MonoBehaviour
{
    public int disablechute;
    // Use this for initialization
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "chute")
        {
            disable();
        }


    }

    /// <summary>
    /// The public field only mirrors the stored value.
    /// </summary>
    public void disable()
    {
        disablechute = 1;
        PlayerPrefs.SetInt("disablechute", disablechute);
    }

}
