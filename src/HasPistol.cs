using UnityEngine;

public class HasPistol : MonoBehaviour
{
    private GameObject GameCanvas;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up by name, not by tag. The object needs HasPlayerGotWeapon, and the pistol is
        // granted at start.
        GameCanvas = GameObject.Find("GameCanvas");
        givegun();
    }
    
    void givegun()
    {
        GameCanvas.GetComponent<HasPlayerGotWeapon>().haspistol = true;
    }

}
