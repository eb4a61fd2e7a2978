using UnityEngine;

/// <summary>
/// Turns model on and straight back off in the same Start, so it always ends up inactive.
/// </summary>
public class Camonoff : MonoBehaviour {

	public GameObject model;
	// Use this for initialization
	void Start () 
	{
		model.SetActive(true);
		model.SetActive(false);
	}
}
