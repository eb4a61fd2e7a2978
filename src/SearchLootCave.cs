/*
 * Holds one cave loot entry's name and, when searched, passes it to the OldMineLootRocksCheck
 * component on LootPickups by setting Searching and LootName; ShowName and wipemsg only toggle
 * InsideTrigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class SearchLootCave : MonoBehaviour
{
    public GameObject thisitem;
    public GameObject LootPickups;
    public bool InsideTrigger = false;
    public string Loot = string.Empty;
    public string noname = string.Empty;


    // Use this for initialization
    void Start()
    {

    }

    public void ShowName()
    {
        InsideTrigger = true;
    }

    public void wipemsg()
    {
        InsideTrigger = false;
    }

    public void SearchAndTakeLoot()
    {

        LootPickups.GetComponent<OldMineLootRocksCheck>().Searching = true;
        LootPickups.GetComponent<OldMineLootRocksCheck>().LootName = Loot;
    }

}
