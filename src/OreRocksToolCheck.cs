/*
 * Lets a rock take damage only while the player stands in this trigger holding a pickaxe. Each
 * physics step inside the trigger, it enables the rock's vp_DamageHandler if
 * WeaponsToolsChecker.pickaxe on the canvas is true and disables it if false. Leaving the trigger
 * disables it.
 */
using UnityEngine;

public class OreRocksToolCheck : MonoBehaviour
{
    private GameObject GameCanvas;
    public GameObject Rock;
    // Use this for initialization
    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
    }
    void Update()
    {
    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" && GameCanvas.GetComponent<WeaponsToolsChecker>().pickaxe == false)
        {
            Rock.GetComponent<vp_DamageHandler>().enabled = false;
        }
        if (other.tag == "Player" && GameCanvas.GetComponent<WeaponsToolsChecker>().pickaxe == true)
        {
            Rock.GetComponent<vp_DamageHandler>().enabled = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            Rock.GetComponent<vp_DamageHandler>().enabled = false;
        }
    }
}
