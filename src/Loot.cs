using UnityEngine;

/// <summary>
/// Marks an item prefab; its name is the item's name.
/// </summary>
public class Loot : MonoBehaviour
{
}
