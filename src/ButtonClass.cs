/*
 * Serializable data holder pairing a UI RectTransform with a Vector2 offset.
 */
using UnityEngine;

[System.Serializable]
public class ButtonClass {

	public RectTransform trans;
	public Vector2 offset;

}
