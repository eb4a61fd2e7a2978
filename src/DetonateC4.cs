/*
 * Explodes every C4Det-tagged object through StickyGrenade.PrefabExplode, then destroys every
 * object tagged DetButton.
 */
using UnityEngine;

public class DetonateC4 : MonoBehaviour
{
    private GameObject go;
    void Start()
    {
        
    }
    public void explode()
    {
        GameObject[] gos = GameObject.FindGameObjectsWithTag("C4Det");

        foreach (GameObject c4 in gos)
        {
          c4.GetComponent<StickyGrenade>().PrefabExplode();
        }
        DestroyAll("DetButton");
    }
    /// <summary>
    /// Destroy takes effect at the end of the frame.
    /// </summary>
    void DestroyAll(string tagName)
    {
        GameObject[] gos = GameObject.FindGameObjectsWithTag(tagName);

        for (var i = 0; i < gos.Length; i++)
            Destroy(gos[i]);
    }
}
