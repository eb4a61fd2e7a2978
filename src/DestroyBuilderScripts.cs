using EasyBuildSystem.Scripts.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using UnityEngine;

public class DestroyBuilderScripts : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject Buildobj;
    /// <summary>
    /// Strips the Easy Build System prefab components from Buildobj on start. Destroy takes effect
    /// at the end of the frame.
    /// </summary>
    void Start()
    {
        Destroy(Buildobj.GetComponent<EbsPrefabDetection>());
        Destroy(Buildobj.GetComponent<EbsPrefab>());


      

    }
   
}
