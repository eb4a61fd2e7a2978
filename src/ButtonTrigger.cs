/*
 * Shows a set of buttons and enables the furnace's box collider while the player is inside this
 * trigger. On exit it hides the buttons, closes every panel and disables the collider again.
 */
using UnityEngine;

public class ButtonTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject[] btns;
    /// <summary>
    /// Panels are only closed on exit, never opened here.
    /// </summary>
    public GameObject[] panels;
    public GameObject SmeltFurnace;
    void Start()
    {
        
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            SmeltFurnace.GetComponent<BoxCollider>().enabled = true;
            foreach (GameObject go in btns)
                go.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            SmeltFurnace.GetComponent<BoxCollider>().enabled = false;
            foreach (GameObject go in btns)
                go.SetActive(false);
            foreach (GameObject pan in panels)
                pan.SetActive(false);
        }
        
    }
}
