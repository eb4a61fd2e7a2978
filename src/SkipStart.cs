using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it adds no runtime logic.
/// </summary>
public class SkipStart : MonoBehaviour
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
