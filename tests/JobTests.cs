/*
 * xUnit tests of item dropping and spawning, run on the stub engine. Both tests share its static
 * state, such as Physics.ground and the list of every GameObject created.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    [Fact]
    public void DropItemFillsTheBackpackWithCopies()
    {
        GameObject player = Example.Player();
        CharacterItemDroper droper = player.GetComponent<CharacterItemDroper>();
        ItemCollector source = new ItemCollector { Item = new ItemData(), Num = 3, NumTag = 7 };
        // The second entry has a null Item and Num 0, and the test expects no copy of it.
        player.GetComponent<CharacterSystem>().inventory.Items.AddRange(new[] { source, new ItemCollector() });

        droper.DropItem();

        // Find returns the newest Backpack(Clone), so clones left by earlier runs in the process
        // do not interfere.
        ItemCollector copy = Assert.Single(GameObject.Find("Backpack(Clone)").GetComponent<ItemBackpack>().Items);
        // NotSame requires the copied entry to hold a cloned ItemData, not the source's one.
        Assert.NotSame(source.Item, Assert.IsType<ItemData>(copy.Item));
        Assert.Equal((true, 3, 7), (copy.Active, copy.Num, copy.NumTag));
        // The Backpack that Player() made stays empty, so the entries must reach only the clone.
        Assert.Empty(droper.Backpack.GetComponent<ItemBackpack>().Items);
    }

    [Fact]
    public void SpawnLandsInsideTheAreaOnTheGround()
    {
        Physics.ground = -5;
        PlayerSpawner spawner = new GameObject("Spawner").AddComponent<PlayerSpawner>();
        spawner.transform.localScale = new Vector3(3, 1, 3);
        bool beyondOne = false;
        for (int i = 0; i < 100; i++)
        {
            Vector3 point = spawner.Spawn(new GameObject("Player")).transform.position;
            // With scale 3 and the spawner at the origin, points must fall within 1.5 of the
            // centre on x and z, at y -4, one above ground -5.
            Assert.True(point.x >= -1.5 && point.x <= 1.5 && point.z >= -1.5 && point.z <= 1.5 && point.y == -4);
            // Reaching past 1 shows the full scaled width is used, not a unit square.
            beyondOne |= point.x > 1;
        }
        Assert.True(beyondOne);
        // Clearing ground also resets the shared state for other tests; with no ground, SpawnPoint
        // is expected to give height 0.
        Physics.ground = null;
        Assert.Equal(0f, spawner.SpawnPoint().y);
    }
}
