/*
 * Spawns the _explosion prefab at this object's position and rotation.
 */
using UnityEngine;

public class Explosions : MonoBehaviour
{
    public GameObject _explosion;

    public void CreateExplosion()
    {
        Instantiate(_explosion, transform.position, transform.rotation);
    }
}
