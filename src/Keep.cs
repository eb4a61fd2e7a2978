/*
 * Keeps this GameObject alive when a new scene loads.
 */
using UnityEngine;

public class Keep : MonoBehaviour {

	void Awake (){
		DontDestroyOnLoad (gameObject);
	}

}
