using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty component with no behaviour.
/// </summary>
public class CleanUpTimer : MonoBehaviour
{
     
   

    // Use this for initialization
    void Start()
    {

    }



    void Update()
    {
       
    }
}
