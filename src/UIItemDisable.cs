using UnityEngine;

public class UIItemDisable : MonoBehaviour
{
    public GameObject house;

    // Use this for initialization
    void Start()
    {
        // Destroy takes effect at the end of the frame, so UI_Item can still run during this
        // frame.
        Destroy(GetComponent<UI_Item>());
    }


}
