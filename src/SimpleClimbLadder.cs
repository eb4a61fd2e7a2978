/*
 * Turns a trigger volume into a ladder. While the object tagged Player is inside, its
 * vp_FPController gets zero slope sliding and zero gravity and switches to free-fly motion; on
 * exit, fixed values are written back.
 */
using UnityEngine;

public class SimpleClimbLadder : MonoBehaviour
{
    GameObject AdvancedPlayerMobile;

    // Use this for initialization
    void Start()
    {
        AdvancedPlayerMobile = GameObject.FindWithTag("Player");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            AdvancedPlayerMobile.GetComponent<vp_FPController>().PhysicsSlopeSlidiness = 0.0f;
            AdvancedPlayerMobile.GetComponent<vp_FPController>().PhysicsSlopeSlideLimit = 0.0f;
            AdvancedPlayerMobile.GetComponent<vp_FPController>().PhysicsGravityModifier = 0.0f;
            AdvancedPlayerMobile.GetComponent<vp_FPController>().MotorFreeFly = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            // These constants are written, not values saved on entry, so they must match the
            // controller's normal settings or leaving the ladder changes how the player moves.
            AdvancedPlayerMobile.GetComponent<vp_FPController>().PhysicsSlopeSlidiness = 0.15f;
            AdvancedPlayerMobile.GetComponent<vp_FPController>().PhysicsSlopeSlideLimit = 45.0f;
            AdvancedPlayerMobile.GetComponent<vp_FPController>().PhysicsGravityModifier = 0.2f;
            AdvancedPlayerMobile.GetComponent<vp_FPController>().MotorFreeFly = false;
        }
    }
}
