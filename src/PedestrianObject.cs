using UnityEngine;

/// <summary>
/// Marks the civilian object of a level scene.
/// </summary>
public class PedestrianObject : MonoBehaviour
{
}
