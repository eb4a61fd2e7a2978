// Stand-in for the inventory asset's save system (UI_SaveSystem, beside UI_Inventory on the object
// tagged "UltimateInv"). SaveInventory keeps the held items' ids and counts in PlayerPrefs;
// LoadInventory, in a later run, puts the same items back from the inventory's item prefabs.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class UI_SaveSystem : MonoBehaviour
{
    /// <summary>The PlayerPrefs key: "id:count" a kind, comma separated.</summary>
    const string SaveKey = "UI_Inventory";

    public void SaveInventory()
    {
        UI_Inventory inventory = GetComponent<UI_Inventory>();
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<int, int> slot in inventory.Contents())
        {
            if (sb.Length > 0)
                sb.Append(',');
            sb.Append(slot.Key.ToString(CultureInfo.InvariantCulture)).Append(':').Append(slot.Value.ToString(CultureInfo.InvariantCulture));
        }
        PlayerPrefs.SetString(SaveKey, sb.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Replaces the contents with the saved ones, each item a copy of its prefab, and shows them.
    /// Without a save nothing changes; an id with no prefab in itemPrefabs is skipped.
    /// </summary>
    public void LoadInventory()
    {
        if (!PlayerPrefs.HasKey(SaveKey))
            return;
        UI_Inventory inventory = GetComponent<UI_Inventory>();
        inventory.Clear();
        foreach (string entry in PlayerPrefs.GetString(SaveKey).Split(','))
        {
            string[] parts = entry.Split(':');
            if (parts.Length != 2
                || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int id)
                || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int count))
                continue;
            GameObject prefab = inventory.PrefabFor(id);
            if (prefab == null)
            {
                Debug.LogWarning("UI_SaveSystem.LoadInventory: no item prefab with id " + id);
                continue;
            }
            for (int i = 0; i < count; i++)
                inventory.PickupItem(Instantiate(prefab));
        }
        inventory.UpdateInventoryUI();
    }
}
