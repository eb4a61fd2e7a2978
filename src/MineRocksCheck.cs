using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty, so this adds no behaviour.
/// </summary>
public class MineRocksCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
