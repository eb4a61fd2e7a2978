// Stand-in for the inventory asset's player inventory (UI_Inventory, on the object tagged
// "UltimateInv"). PickupItem takes an item object in: it leaves the world and is held, inactive,
// under the inventory's object. CountItem and DecreaseItem count and use up held items by their
// UI_Item id. UpdateInventoryUI shows the contents on one Text, a line per kind of item.
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class UI_Inventory : MonoBehaviour
{
    /// <summary>The item prefabs, found by their UI_Item id when a saved inventory is restored.</summary>
    public List<GameObject> itemPrefabs = new List<GameObject>();

    /// <summary>The inventory's view: "name xcount" a line, in the order the kinds were first picked.</summary>
    public Text contentsText;

    // The held items, oldest first.
    readonly List<UI_Item> m_Items = new List<UI_Item>();

    /// <summary>
    /// Takes the item in: it leaves the world and is held under the inventory's object. An object
    /// without UI_Item is no item and is left alone.
    /// </summary>
    public void PickupItem(GameObject item)
    {
        if (item == null)
        {
            Debug.LogWarning("UI_Inventory.PickupItem: no item given");
            return;
        }
        UI_Item held = item.GetComponent<UI_Item>();
        if (held == null)
        {
            Debug.LogWarning("UI_Inventory.PickupItem: " + item.name + " has no UI_Item");
            return;
        }
        if (m_Items.Contains(held))
            return;
        item.SetActive(false);
        item.transform.SetParent(transform, false);
        m_Items.Add(held);
    }

    /// <summary>How many items with this id are held.</summary>
    public int CountItem(int id)
    {
        Prune();
        int count = 0;
        foreach (UI_Item item in m_Items)
            if (item.itemID == id)
                count++;
        return count;
    }

    /// <summary>Uses up amount items with this id (all of them if fewer are held), oldest first.</summary>
    public void DecreaseItem(int id, int amount)
    {
        Prune();
        for (int i = 0; i < m_Items.Count && amount > 0;)
        {
            if (m_Items[i].itemID == id)
            {
                Destroy(m_Items[i].gameObject);
                m_Items.RemoveAt(i);
                amount--;
            }
            else
            {
                i++;
            }
        }
    }

    /// <summary>Shows the current contents on contentsText.</summary>
    public void UpdateInventoryUI()
    {
        if (contentsText == null)
            return;
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<int, int> slot in Contents())
        {
            if (sb.Length > 0)
                sb.Append('\n');
            sb.Append(ItemName(slot.Key)).Append(" x").Append(slot.Value);
        }
        contentsText.text = sb.ToString();
    }

    /// <summary>Item id and count, a pair per kind held, in the order the kinds were first picked.</summary>
    internal List<KeyValuePair<int, int>> Contents()
    {
        Prune();
        List<KeyValuePair<int, int>> slots = new List<KeyValuePair<int, int>>();
        foreach (UI_Item item in m_Items)
        {
            int slot = slots.FindIndex(s => s.Key == item.itemID);
            if (slot < 0)
                slots.Add(new KeyValuePair<int, int>(item.itemID, 1));
            else
                slots[slot] = new KeyValuePair<int, int>(item.itemID, slots[slot].Value + 1);
        }
        return slots;
    }

    /// <summary>Empties the inventory; the held items are destroyed.</summary>
    internal void Clear()
    {
        foreach (UI_Item item in m_Items)
            if (item != null)
                Destroy(item.gameObject);
        m_Items.Clear();
    }

    /// <summary>The prefab in itemPrefabs whose UI_Item has this id, or null.</summary>
    internal GameObject PrefabFor(int id)
    {
        foreach (GameObject prefab in itemPrefabs)
        {
            if (prefab == null)
                continue;
            UI_Item item = prefab.GetComponent<UI_Item>();
            if (item != null && item.itemID == id)
                return prefab;
        }
        return null;
    }

    // A held item's name, without the "(Clone)" that Instantiate adds.
    string ItemName(int id)
    {
        foreach (UI_Item item in m_Items)
        {
            if (item.itemID != id)
                continue;
            string name = item.gameObject.name;
            while (name.EndsWith("(Clone)"))
                name = name.Substring(0, name.Length - "(Clone)".Length).TrimEnd();
            return name;
        }
        return "Item " + id;
    }

    // Drops items destroyed by something else (a UI_Item removed, an object destroyed).
    void Prune()
    {
        m_Items.RemoveAll(item => item == null);
    }
}
