using UnityEngine;

/// <summary>
/// Sits at the root of an enemy-set prefab, so HoleManager can spawn the set and find it again.
/// </summary>
public class Enemy : MonoBehaviour
{
}
