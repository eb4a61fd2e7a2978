/*
 * On start, this finds the "GameCanvas"-tagged object and calls whatever on its
 * CookingSmeltingInfo, once for each instance of this script.
 */
using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;
using MadGoat_SSA;

public class changewaterbool : MonoBehaviour
{
    GameObject GameCanvas;
    // Use this for initialization
    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        GameCanvas.GetComponent<CookingSmeltingInfo>().whatever();
    }
}
