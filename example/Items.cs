// The item catalogue: the game's inventory items, made once per game scene from the table below.
// Each item is a prefab carrying UI_Item with the id the scripts count it by; the scripts' item
// prefab fields (the starter backpack, the loot, the shop) point at these prefabs, and the
// inventory finds them by id when it restores a saved game.
using System.Collections.Generic;
using UnityEngine;

public sealed class Items
{
    // The ids the scripts count and use up (CountItem/DecreaseItem), named as the build menus'
    // cost texts name them: a Log Wall costs "5 x Wood Logs" and counts 5 of item 12, a Candle
    // "1 x Animal Fat , 1 x Cloth" (17 and 13), a Wood Torch "2 x Wood Plank , 1 x Bio Fuel"
    // (14 and 16; the fuel can is what FuelTruckTrigger uses up), a Torch Stand "10 x Metal" (37).
    static readonly (string Name, int Id)[] s_Counted =
    {
        ("Wood Log", 12),
        ("Cloth", 13),
        ("Wood Plank", 14),
        ("Long Leaf", 15),
        ("Bio Fuel", 16),
        ("Animal Fat", 17),
        ("Rocks", 33),
        ("Metal", 37),
    };

    // Items the scripts hand out but never count (the starter backpack's kit, named as the
    // messages and the shop name them). No script reads their ids: each has one of its own here.
    static readonly (string Name, int Id)[] s_Handed =
    {
        ("Pistol", 1),
        ("Pistol Ammo", 2),
        ("Medkit", 3),
        ("Apple", 4),
        ("Water Bottle", 5),
        ("Empty Water Bottle", 6),
        ("Fizzy Loca", 7),
        ("Hammer", 8),
        ("Axe", 9),
        ("Pickaxe", 10),
    };

    readonly Dictionary<string, GameObject> m_Prefabs = new Dictionary<string, GameObject>();

    /// <summary>Every item prefab: the inventory's itemPrefabs.</summary>
    public readonly List<GameObject> All = new List<GameObject>();

    public Items()
    {
        foreach ((string name, int id) in s_Counted)
            Add(name, id);
        foreach ((string name, int id) in s_Handed)
            Add(name, id);
    }

    /// <summary>The prefab of the item with this name.</summary>
    public GameObject this[string name]
    {
        get { return m_Prefabs[name]; }
    }

    /// <summary>
    /// An item of an area's own (its prefab, made once): the inventory can hold and restore it.
    /// </summary>
    public GameObject Add(string name, int id)
    {
        if (m_Prefabs.TryGetValue(name, out GameObject prefab))
            return prefab;
        prefab = Scene.Item(name, id);
        m_Prefabs[name] = prefab;
        All.Add(prefab);
        return prefab;
    }
}
