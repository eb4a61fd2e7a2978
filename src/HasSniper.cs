/*
 * On start, finds the object named GameCanvas and sets hassniper to true on its HasPlayerGotWeapon
 * component.
 */
using UnityEngine;

public class HasSniper : MonoBehaviour {

    GameObject GameCanvas;

    // Use this for initialization
    void Start () {

        GameCanvas = GameObject.Find("GameCanvas");
        givegun();
	}
	
	 void givegun()
    {
        GameCanvas.GetComponent<HasPlayerGotWeapon>().hassniper = true;
    }
}
