using UnityEngine;

/// <summary>
/// Marks the enemy object of a level scene.
/// </summary>
public class Enemy : MonoBehaviour
{
}
