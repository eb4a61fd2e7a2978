/*
 * Lets the Rock take damage only while a Player-tagged collider is inside this trigger and the
 * WeaponsToolsChecker on the GameCanvas-tagged object reports a pickaxe; otherwise the Rock's
 * vp_DamageHandler is switched off.
 */
using UnityEngine;

public class MiningRocksToolCheck : MonoBehaviour {

    GameObject GameCanvas;

    public GameObject Rock;

    // Use this for initialization
    void Start () {
        GameCanvas = GameObject.FindWithTag("GameCanvas");



    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player"   && GameCanvas.GetComponent<WeaponsToolsChecker>().pickaxe == true)
        {
            CanMineRock();
        }
        else
        if (other.tag == "Player" && GameCanvas.GetComponent<WeaponsToolsChecker>().pickaxe == false)
        {
            CantMineRock();

        }
    }


    /// <summary>
    /// Leaving the trigger disables the handler even if the pickaxe is still held.
    /// </summary>
    void OnTriggerExit (Collider other)
    {
        if (other.tag == "Player")
        {
            CantMineRock();
        }
    }


    public void CanMineRock()

    {
        Rock.GetComponent<vp_DamageHandler>().enabled = true;

    }

    public void CantMineRock()
    {
        Rock.GetComponent<vp_DamageHandler>().enabled = false;


    }

}
