using UnityEngine;

/// <summary>
/// Holds no behaviour. Start and Update are empty.
/// </summary>
public class WoodEbsManager : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
