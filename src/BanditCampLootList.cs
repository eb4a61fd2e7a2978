using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a loot list for a camp; the list is filled in the editor, since Start here does nothing
/// with it.
/// </summary>
public class BanditCampLootList : MonoBehaviour
{
    public GameObject[] Loot;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
