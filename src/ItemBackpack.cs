/*
 * A component holding item entries; AddItem appends and does not check for null or duplicates.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemBackpack : MonoBehaviour
{
    public List<ItemCollector> Items = new List<ItemCollector>();

    public void AddItem(ItemCollector item)
    {
        Items.Add(item);
    }
}
