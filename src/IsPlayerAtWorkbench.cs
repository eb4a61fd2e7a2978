/*
 * Mirrors the AtWorkbench flag of the CookingSmeltingInfo on the "GameCanvas" object every frame.
 * When the flag is true, CanCraft is shown and CantCraft hidden; otherwise the reverse.
 * WorkbenchTrigger writes the flag, and this script only reads it.
 */
using ControlFreak2;
using UnityEngine;
using vp_FPController_Extended;
using VolumetricFogAndMist;
using vp_Input = ControlFreak2.CF2Input;

public class IsPlayerAtWorkbench : MonoBehaviour
{

    GameObject GameCanvas;
    // Use this for initialization
    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
    }

    // Update is called once per frame
    void Update()
    {
        if (GameCanvas.GetComponent<CookingSmeltingInfo>().AtWorkbench)
        {
            // One branch runs every frame, so any outside change to these two objects' active
            // state is overwritten on the next frame.
            craft();
        }
        else if (GameCanvas.GetComponent<CookingSmeltingInfo>().AtWorkbench == false)
        {
            Stopcraft();
        }

    }

    public GameObject CanCraft;
    public GameObject CantCraft;
    public void craft()
    {
        CanCraft.SetActive(true);
        CantCraft.SetActive(false);
    }

    public void Stopcraft()
    {
        CanCraft.SetActive(false);
        CantCraft.SetActive(true);
    }
}
