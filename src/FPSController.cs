using UnityEngine;

/// <summary>
/// Marks the player object of a level scene.
/// </summary>
public class FPSController : MonoBehaviour
{
}
