/*
 * On Awake, unparents RootUI so it becomes a root object of the scene.
 */
using UnityEngine;

	public class DetachRootui : MonoBehaviour
	{
		public GameObject RootUI;

		private void Awake()
		{
			RootUI.transform.parent = null;
		}

    }
