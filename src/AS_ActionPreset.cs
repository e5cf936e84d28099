/*
 * Base hooks the bullet calls as it detects and hits. By default, the first detection marks the
 * action camera in action and a hit marks it hit.
 */
using UnityEngine;

public class AS_ActionPreset : MonoBehaviour
{
    public AS_ActionCamera ActionCam;

    public virtual void Shoot(GameObject bullet)
    {
    }

    public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.InAction = true;
    }

    public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
    }

    public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.HitTarget = true;
    }
}
