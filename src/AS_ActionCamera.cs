/*
 * Runs the action camera on real time. A preset raises InAction and HitTarget, and each Update
 * turns toward ObjectLookAt while following, then clears the flags after TimeDuration real
 * seconds. SlowmotionNow lowers the time scale, and Update restores it to 1 once the real-time end
 * passes.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class AS_ActionCamera : MonoBehaviour
{
    public bool InAction;
    public bool HitTarget;
    public bool Follow;
    public bool CollisionEnabled;
    // Set while the game is paused: time is then left alone.
    public bool HaveAnotherTimeSytem;
    public float TimeDuration = 10;
    public GameObject ObjectFollowing;
    public GameObject ObjectLookAt;
    public MotionBlur motionBlur;
    /// <summary>
    /// -1 marks an action not yet started. For example, an action first seen at 5.0 with
    /// TimeDuration 10 ends at the first update at 15.0 or later.
    /// </summary>
    private float _f_actionStart = -1;
    private float _f_slowmotionEnd = -1;

    /// <summary>
    /// Slows time to that scale for that many real seconds.
    /// </summary>
    public void SlowmotionNow(float scale, float seconds)
    {
        Time.timeScale = scale;
        _f_slowmotionEnd = Time.realtimeSinceStartup + seconds;
    }

    public void SetFOV(float fov, bool blend)
    {
        GetComponent<Camera>().fieldOfView = fov;
    }

    // An action lasts TimeDuration real seconds.
    void Update()
    {
        // The checks are skipped, not paused. Real time keeps running, so an end that passed
        // meanwhile is acted on at the first update after the flag clears.
        if (HaveAnotherTimeSytem)
        {
            return;
        }
        if (_f_slowmotionEnd >= 0 && Time.realtimeSinceStartup >= _f_slowmotionEnd)
        {
            Time.timeScale = 1;
            _f_slowmotionEnd = -1;
        }
        if (!InAction)
        {
            _f_actionStart = -1;
            return;
        }
        if (_f_actionStart < 0)
        {
            _f_actionStart = Time.realtimeSinceStartup;
        }
        if (Follow && ObjectLookAt)
        {
            transform.LookAt(ObjectLookAt.transform);
        }
        if (Time.realtimeSinceStartup - _f_actionStart >= TimeDuration)
        {
            InAction = false;
            HitTarget = false;
            Follow = false;
        }
    }
}
