/*
 * Static helpers that act on a GameObject and its children. They set layers, swap materials or
 * their color, toggle renderers, strip colliders, play a random sound clip and snap positions to a
 * grid.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Events;
using System;

namespace EasyBuildSystem.Scripts.Internal.Components.Utils
{
    public class EbsUtility : EbsEntity
    {
        /// <summary>
        /// Walks the whole child hierarchy depth-first, giving every descendant the same layer.
        /// </summary>
        public static void SetLayerRecursively(GameObject go, int layer)
        {
            if (go == null)
                return;

            go.layer = layer;

            foreach (Transform tr in go.transform)
            {
                if (tr == null)
                    continue;

                SetLayerRecursively(tr.gameObject, layer);
            }
        }

        public static void PlayRandomSound(AudioSource source, AudioClip[] clips)
        {
            // The integer Random.Range excludes its maximum, so any clip index can be picked; an
            // empty array fails at the index.
            source.PlayOneShot(clips[UnityEngine.Random.Range(0, clips.Length)]);
        }

        /// <summary>
        /// With lerp on, each call moves the colors a fraction of lerpTime × deltaTime toward the
        /// target; for example, 15 × 0.016 ≈ 0.24 per frame. To reach the color, it must be called
        /// every frame.
        /// </summary>
        public static void ChangeAllMaterialsColorInChildren(GameObject go, Color color, float lerpTime = 15.0F, bool lerp = false)
        {
            Renderer[] renderers = go.GetComponentsInChildren<Renderer>();

            foreach (Renderer render in renderers)
                if (render != null)
                    foreach (Material mat in render.materials)
                        if (lerp)
                            mat.color = Color.Lerp(mat.color, color, lerpTime * Time.deltaTime);
                        else
                            mat.color = color;
        }

        public static void ChangeAllRendersInChildren(GameObject go, bool value)
        {
            Renderer[] renderers = go.GetComponentsInChildren<Renderer>();

            foreach (Renderer render in renderers)
                if (render != null)
                    render.enabled = value;
        }

        public static void ChangeAllMaterialsInChildren(GameObject go, Material mat)
        {
            Renderer[] renderers = go.GetComponentsInChildren<Renderer>();

            foreach (Renderer render in renderers)
                if (render != null)
                    render.materials = new Material[] { mat };
        }

        public static void RemoveAllCollidersInChildren(GameObject go)
        {
            Collider[] colliders = go.GetComponentsInChildren<Collider>();

            foreach (Collider col in colliders)
                if (col != null)
                    DestroyImmediate(col);
        }

        /// <summary>
        /// Snaps to the nearest grid point shifted by gridOffset. For example, size 2, offset 0.5
        /// and (3.4, 0, -1) give (1.45, -0.25, -0.75) after shifting and dividing, round to (1, 0,
        /// -1), and return (2.5, 0.5, -1.5). gridSize must be nonzero.
        /// </summary>
        public static Vector3 PositionToGridPosition(float gridSize, float gridOffset, Vector3 position)
        {
            position -= Vector3.one * gridOffset;
            position /= gridSize;
            position = new Vector3(Mathf.Round(position.x), Mathf.Round(position.y), Mathf.Round(position.z));
            position *= gridSize;
            position += Vector3.one * gridOffset;

            return position;
        }
    }
}
