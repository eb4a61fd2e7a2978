using UnityEngine;

using MadGoat_SSA;
using vp_Input = ControlFreak2.CF2Input;

public class LockCursor : MonoBehaviour
{

    // Use this for initialization

    void Start()
    {
        // Hides the cursor once at Start; it does not lock it.
        UnityEngine.Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
       
     

    }



}
