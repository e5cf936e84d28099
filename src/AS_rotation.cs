using UnityEngine;

public class AS_rotation : MonoBehaviour
{
    public Vector3 Speed;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rotates by Speed every frame with no deltaTime, so the speed depends on frame rate.
        transform.Rotate(Speed);
    }
}
