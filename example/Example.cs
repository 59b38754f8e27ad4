/*
 * Runs a small scene by hand on the stub engine. It sets the server flag from the first argument
 * and puts flat ground at height 0. It spawns the player that Player() builds, puts three of one
 * item in its inventory and calls DropItem. It then finds the copied backpack by name and prints
 * its entries. Player() gives the dropper a separate, empty Backpack object.
 */
using UnityEngine;

// Plays the engine's part.
public static class Example
{
    public static void Main(string[] args)
    {
        // With no argument, or any first argument other than server, isServer stays false.
        Network.isServer = args.Length > 0 && args[0] == "server";
        // Without a ground height, the stub's Raycast always misses, because comparing with a null
        // ground is false.
        Physics.ground = 0;
        PlayerSpawner spawner = new GameObject("Spawner").AddComponent<PlayerSpawner>();
        spawner.transform.localScale = new Vector3(4, 1, 4);

        GameObject player = spawner.Spawn(Player());
        Debug.Log($"{player.name} at {player.transform.position}");
        player.GetComponent<CharacterSystem>().inventory.Items.Add(new ItemCollector { Item = new ItemData(), Num = 3 });
        player.GetComponent<CharacterItemDroper>().DropItem();

        // Object.Instantiate names a copy of Backpack as Backpack(Clone), so this skips the empty
        // original that Player() made.
        GameObject backpack = GameObject.Find("Backpack(Clone)");
        Debug.Log($"{backpack.name} at {backpack.transform.position}");
        foreach (ItemCollector n in backpack.GetComponent<ItemBackpack>().Items)
            Debug.Log($"holds {n.Num} {n.Item}, Active {n.Active}");
    }

    public static GameObject Player()
    {
        GameObject backpack = new GameObject("Backpack");
        backpack.AddComponent<ItemBackpack>();
        GameObject player = new GameObject("Player");
        player.AddComponent<CharacterSystem>();
        player.AddComponent<CharacterItemDroper>().Backpack = backpack;
        return player;
    }
}
