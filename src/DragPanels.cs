using UnityEngine;
using UnityEngine.UI;

public class DragPanels : MonoBehaviour
{
    // Start is called before the first frame update
    float OffsetX;
    float offsetY;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void BeginDrag()
    {
        // Keeps the panel-to-cursor gap so the panel does not jump. Panel x 400 with mouse 350
        // gives 50, so mouse 500 places it at 550.
        OffsetX = transform.position.x - Input.mousePosition.x;
        offsetY = transform.position.y - Input.mousePosition.y;
    }
    public void OnDrag()
    {
        // z is reset to 0.
        transform.position = new Vector3(OffsetX + Input.mousePosition.x, offsetY + Input.mousePosition.y);
    }
}
