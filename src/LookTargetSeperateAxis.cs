/*
 * Turns this object each frame toward the target. Only the target coordinates whose axis flag is
 * set are used; each unset axis is replaced by zero.
 */
using UnityEngine;

public class LookTargetSeperateAxis : MonoBehaviour
{

    [Header("Target")]
    public Transform Target;
     [Header("Axis")]
    public bool Look_X;
    public bool Look_Y;
    public bool Look_Z;

    // Update is called once per frame
    void Update()
    {
        // Seven of the eight flag combinations are handled, and with every flag off no branch runs
        // and the rotation stays as it is. Example: only Look_Y set and the target at (3, 5, 2)
        // gives LookAt((0, 5, 0)), a point in world space.
        if (Look_X && Look_Z && Look_Y)
        { transform.LookAt(Target); }
        else
            if (Look_X && !Look_Z && Look_Y)
        { transform.LookAt(new Vector3(Target.position.x, Target.position.y, 0)); }
        else if (Look_X && !Look_Z && !Look_Y)
        { transform.LookAt(new Vector3(Target.position.x, 0, 0)); }
        else if (!Look_X && !Look_Z && Look_Y)
        { transform.LookAt(new Vector3(0, Target.position.y, 0)); }
        else if (!Look_X && Look_Z && Look_Y)
        { transform.LookAt(new Vector3(0, Target.position.y, Target.position.z)); }
        else if (Look_X && Look_Z && !Look_Y)
        { transform.LookAt(new Vector3(Target.position.x, 0, Target.position.z)); }
        else if (!Look_X && Look_Z && !Look_Y)
        { transform.LookAt(new Vector3(0, 0, Target.position.z)); }
    }
}
