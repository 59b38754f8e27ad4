/*
 * Pairs a character prefab with its icon, and spawns players at a random spot inside the spawner's
 * x/z scale, dropped onto the ground below; spawning goes through the network when a client or
 * server session is active.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CharacterPreset
{
    public CharacterSystem CharacterPrefab;
    public Texture2D Icon;
}
public class PlayerSpawner : MonoBehaviour
{
    /// <summary>
    /// Added to the ground hit point, lifting the spawn one unit by default.
    /// </summary>
    public Vector3 Offset = Vector3.up;

    void Start()
    {
        
    }

    void OnDrawGizmos()
    {
    }
    public Vector3 SpawnPoint()
    {
        // A random point anywhere within the half-extents of the spawner's scale on x and z.
        return DetectGround(transform.position + new Vector3(Random.Range(-transform.localScale.x / 2, transform.localScale.x / 2), 0,
            Random.Range(-transform.localScale.z / 2, transform.localScale.z / 2)));
    }
    public GameObject Spawn(GameObject player)
    {
        Vector3 spawnPoint = SpawnPoint();
        if (Network.isClient || Network.isServer)
        {
            Debug.Log("Spawn " + player.name);
            return Network.Instantiate(player, spawnPoint, Quaternion.identity, 0) as GameObject;
        }
        else
        {
            Debug.Log("Spawn " + player.name);
            return Instantiate(player, spawnPoint, Quaternion.identity) as GameObject;
        }
    }
    private Vector3 DetectGround(Vector3 position)
    {
        RaycastHit hitInfo;
        // Casts straight down up to 1000 units; without a hit the point keeps the spawner's height
        // and gets no Offset.
        if (Physics.Raycast(position, -Vector3.up, out hitInfo, 1000))
        {
            return hitInfo.point + Offset;
        }
        return position;
    }
}
