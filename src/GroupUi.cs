using UnityEngine;

/// <summary>
/// Marks the life group of a boss label; found by type.
/// </summary>
public class GroupUi : MonoBehaviour
{
}
