using UnityEngine;

/// <summary>
/// Has no logic, so attaching it changes no behaviour.
/// </summary>
public class GamePriorityList : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
