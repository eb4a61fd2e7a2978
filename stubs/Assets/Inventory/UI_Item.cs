// Stand-in for the inventory asset's item component: a GameObject that carries UI_Item is an
// inventory item, and itemID is the number the scripts count it by (CountItem/DecreaseItem).
using UnityEngine;

public class UI_Item : MonoBehaviour
{
    /// <summary>The item's id: every copy of one item prefab has the same id.</summary>
    public int itemID;
}
