/*
 * Sets AtWorkbench on the "GameCanvas" object's CookingSmeltingInfo to true when the player enters
 * and to false when they leave. IsPlayerAtWorkbench reads this flag every frame.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;

using MadGoat_SSA;

public class WorkbenchTrigger : MonoBehaviour
{

    private bool insideTrigger;
    GameObject GameCanvas;
    // Use this for initialization
    void Start()
    {
        // The canvas is found once at start, so it must be tagged and present by then.
        GameCanvas = GameObject.FindWithTag("GameCanvas");
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = true;
            GameCanvas.GetComponent<CookingSmeltingInfo>().AtWorkbench = true;
        }

    }

    void OnTriggerExit(Collider other)
    {

        if (other.tag == "Player")
        {
            insideTrigger = false;
            GameCanvas.GetComponent<CookingSmeltingInfo>().AtWorkbench = false;
        }
    }
}
