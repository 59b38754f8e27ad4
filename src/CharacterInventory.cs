/*
 * Plain serializable item data. An inventory keeps a list of ItemCollector entries, each pairing
 * an ItemData with two counts and an active flag. The inventory also holds an ItemManager that
 * copies ItemData.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class CharacterInventory
{
    public List<ItemCollector> Items = new List<ItemCollector>();
    public ItemManager itemManager = new ItemManager();
}

public class ItemManager
{
    public ItemData CloneItemData(ItemData item)
    {
        // A null item gives null. Otherwise MemberwiseClone makes a shallow copy, so any reference
        // fields inside are shared.
        return item?.Clone();
    }
}

[Serializable]
public class ItemData
{
    public ItemData Clone()
    {
        return (ItemData)MemberwiseClone();
    }
}

[Serializable]
public class ItemCollector
{
    public ItemData Item;
    public int Num, NumTag;
    public bool Active;
}
