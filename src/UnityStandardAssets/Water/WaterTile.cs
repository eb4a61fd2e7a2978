/*
 * Looks up a PlanarReflection and a WaterBase on the parent, or on itself without a parent, and
 * passes each render of this tile, with the current camera, to whichever was found.
 */
using UnityEngine;

namespace UnityStandardAssets.Water {
	[ExecuteInEditMode]
	public class WaterTile : MonoBehaviour {
		public PlanarReflection reflection;
		public WaterBase waterBase;
		public void Start () {
			AcquireComponents();
		}
		private void AcquireComponents() {
			// Values already assigned are kept; only empty fields are looked up.
			if (!reflection) {
				if (transform.parent) {
					reflection = transform.parent.GetComponent<PlanarReflection>();
				}
				else {
					reflection = transform.GetComponent<PlanarReflection>();
				}
			}
			if (!waterBase) {
				if (transform.parent) {
					waterBase = transform.parent.GetComponent<WaterBase>();
				}
				else {
					waterBase = transform.GetComponent<WaterBase>();
				}
			}
		}
		public void OnWillRenderObject () {
			if (reflection) {
				reflection.WaterTileBeingRendered (transform, Camera.current);
			}
			if (waterBase) {
				waterBase.WaterTileBeingRendered (transform, Camera.current);
			}
		}
	}
}
