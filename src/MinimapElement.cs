using UnityEngine;

public class MinimapElement : MonoBehaviour {
	private Camera minimapCamera;
	
	void Start () {
		// Find our minimap camera.
		minimapCamera = GameObject.FindGameObjectWithTag("MinimapCamera").GetComponent<Camera>();
	}
	
	void Update () {
		// Make this object scale based on the size of the orthographic minimap camera.
		transform.localScale = new Vector3(minimapCamera.orthographicSize / 5, minimapCamera.orthographicSize / 10, minimapCamera.orthographicSize / 5);
	}
}
