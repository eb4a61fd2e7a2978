using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;

public class SetLeaftransform : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Keeps x and z and sets the height to 3020 world units.
		transform.position = new Vector3(transform.position.x, 3020f, transform.position.z);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
