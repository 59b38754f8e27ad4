/*
 * A component that gives its GameObject an inventory, which starts empty.
 */
using UnityEngine;

public class CharacterSystem : MonoBehaviour
{
    public CharacterInventory inventory = new CharacterInventory();
}
