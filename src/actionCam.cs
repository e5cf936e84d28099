using UnityEngine;

/// <summary>
/// The bullet camera: it keeps looking at ObjectLookAt.
/// </summary>
public class actionCam : MonoBehaviour
{
    public Transform ObjectLookAt;

    void Update()
    {
        if (ObjectLookAt)
        {
            transform.LookAt(ObjectLookAt);
        }
    }
}
