// Asset stand-in for UFPS, the first-person player asset: the player's ammo inventory. Each unit
// bank holds a count of one unit type (a kind of bullet, shell, bolt or arrow); the game's ammo
// save reads the counts and sets them back.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A kind of unit (ammunition); its name is what the game looks banks up by.</summary>
public class vp_UnitType : ScriptableObject
{
}

[Serializable]
public class vp_UnitBankInstance
{
    public vp_UnitType UnitType;
    public int Count;

    public vp_UnitBankInstance()
    {
    }

    public vp_UnitBankInstance(vp_UnitType unitType, int count)
    {
        UnitType = unitType;
        Count = count;
    }
}

public class vp_Inventory : MonoBehaviour
{
    /// <summary>The banks this inventory holds, one per unit type.</summary>
    public List<vp_UnitBankInstance> InternalUnitBanks = new List<vp_UnitBankInstance>();

    /// <summary>Sets a bank of this inventory to amount units; false for a foreign bank or a negative amount.</summary>
    public bool TrySetUnitCount(vp_UnitBankInstance bank, int amount)
    {
        if (bank == null || amount < 0 || !InternalUnitBanks.Contains(bank))
            return false;
        bank.Count = amount;
        return true;
    }
}

/// <summary>The inventory on the player object.</summary>
public class vp_PlayerInventory : vp_Inventory
{
}
