/*
 * Drops a character's whole inventory into a newly spawned backpack. DropItem creates a copy of
 * the Backpack prefab at the character's position, through Network.Instantiate when a client or
 * server session is running. It then fills that copy's ItemBackpack with cloned entries from the
 * inventory. Start caches the CharacterSystem reference, so DropItem does nothing if it is called
 * before Start.
 */
using System;
using UnityEngine;
[Serializable]
public class ItemDataPackage
{
    public ItemData item;
    /// <summary>
    /// Stack size defaults to one when it isn't set in the inspector.
    /// </summary>
    public int Num = 1;
}

[RequireComponent(typeof(CharacterSystem))]
public class CharacterItemDroper : MonoBehaviour {

    public GameObject Backpack;
    CharacterSystem character;

    // Use this for initialization
    void Start () {
        character = GetComponent<CharacterSystem>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void DropItem()
    {
        if(character && Backpack)
        {
            ItemBackpack ibp = null;
            if (Network.isClient || Network.isServer)
            {
                // The last argument puts the spawned backpack in network group 2.
                GameObject ob = (GameObject)Network.Instantiate(Backpack.gameObject, transform.position, Quaternion.identity, 2);
                ibp = ob.GetComponent<ItemBackpack>();
            }
            else
            {
                GameObject ob = (GameObject)GameObject.Instantiate(Backpack.gameObject, transform.position, Quaternion.identity);
                ibp = ob.GetComponent<ItemBackpack>();
            }
            // If the prefab has no ItemBackpack component, the spawned object is left empty.
            if (ibp)
            {
                foreach (ItemCollector n in character.inventory.Items)
                {
                    if (character != null)
                    {
                        // Entries for which the item manager returns no clone are skipped.
                        ItemData data = character.inventory.itemManager.CloneItemData(n.Item);
                        if (data != null)
                        {
                            ItemCollector nn = new ItemCollector();
                            nn.Item = data;
                            nn.Num = n.Num;
                            nn.NumTag = n.NumTag;
                            nn.Active = true;

                            ibp.AddItem(nn);
                        }
                    }
                }
            }
        }
    }
}
