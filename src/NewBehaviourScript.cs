using UnityEngine;

/// <summary>
/// Empty Start and Update; attaching this component changes nothing.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
