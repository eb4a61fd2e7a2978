/*
 * When a Player-tagged collider enters, shows zoneName in the header of the minimap found by tag
 * at Start.
 */
using UnityEngine;

public class ZoneChanger : MonoBehaviour {
	private uGUIMinimap minimap;
	public string zoneName;

	// Use this for initialization
	void Start () {
		minimap = GameObject.FindGameObjectWithTag("Minimap").GetComponent<uGUIMinimap>();
	}
	
	private void OnTriggerEnter(Collider col){
		if(col.CompareTag("Player")){
			minimap.headerAreaText.text = zoneName;
		}
    }
}
