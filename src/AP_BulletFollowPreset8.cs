/*
 * Stages a slow-motion bullet camera through the AS_ActionPreset hooks for shot, first detection,
 * target detection and hit, each returning early when ActionCam is unset. FirstDetected hands the
 * view to the bullet's CustomCamAnim camera and disables the other cameras, which it finds by
 * scene name, along with the in-game UI. TargetDetected detaches that camera so the bullet flies
 * on from it, and TargetHited turns both cameras onto the target. FirstDetected and TargetHited
 * each start WapasAjaoCameraKJunoonSe, which later puts the cameras and UI back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Firebase.Analytics;
using UnityStandardAssets.ImageEffects;

public class AP_BulletFollowPreset8 : AS_ActionPreset
{
    private Vector3 recentPos;
    private Quaternion recentRot;
    public float ZoomMulti = 1f;

    public override void Shoot(GameObject bullet)
    {
        if (!ActionCam)
            return;
        if (GetComponent<AP_BulletFollowPreset8>())
        {
            // Starts the bullet's StartLerp coroutine by name with 1.7 as its argument, so the
            // name must match a coroutine on AS_Bullet.
            bullet.GetComponent<AS_Bullet>().StartCoroutine("StartLerp", 1.7f);

        }
        base.Shoot(bullet);
    }
    public override void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam)
            return;
        // The InAction guard stops a second detection during a running sequence from redoing the
        // camera switch, but the restore coroutine below is still started each time.
        if (!ActionCam.InAction)
        {
            ActionCam.SlowmotionNow(0.05f, 15f);
            bullet.CustomCamAnim.GetComponent<MotionBlur>().enabled = false;
            bullet.CustomCamAnim.GetComponent<MotionBlur>().blurAmount = 0.7f;
            bullet.CustomCamAnim.SetActive(true);
            bullet.CustomCamAnim.GetComponent<Animator>().Play("CustomBulletCam");
            print("ye chal ra hai mere pas");
            ActionCam.GetComponent<Camera>().enabled = false;
            ActionCam.motionBlur.enabled = false;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("GunView").GetComponent<Camera>().enabled = false;
            GameObject.Find("pelnetixCustomManager").GetComponent<gunCustom>().OffIngameUIOnShooting();
            ActionCam.SetFOV(30, false);
        }
        base.FirstDetected(bullet, target, point);

        StartCoroutine(WapasAjaoCameraKJunoonSe());
    }
    public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam)
            return;
        // Runs only while HitTarget is unset: the bullet gets a fixed forward speed of 50 with
        // gravity off, and the camera is unparented so it stays put and watches the bullet fly
        // off.
        if (!ActionCam.HitTarget)
        {
            ActionCam.SlowmotionNow(0.03f, 15f);
            bullet.GetComponentInChildren<MotionBlur>().blurAmount = 0.7f;
            bullet.CustomCamAnim.GetComponent<CameraFilterPack_Blur_Radial_Fast>().enabled = false;
            bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * 50;
            bullet.GetComponent<Rigidbody>().useGravity = false;
            bullet.CustomCamAnim.GetComponent<Animator>().enabled = false;
            bullet.CustomCamAnim.transform.parent = null;
            bullet.CustomCamAnim.GetComponent<DepthOfFieldDeprecated>().objectFocus = bullet.transform;
            bullet.CustomCamAnim.GetComponent<actionCam>().ObjectLookAt = bullet.transform;
            
        }
       
        base.TargetDetected(bullet, target, point);
    }
    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam)
            return;
        // Moves the detached custom camera's focus and aim from the bullet to the target, while
        // ActionCam is set below to follow and look at the target under 0.1 slow motion.
        bullet.CustomCamAnim.GetComponent<Animator>().enabled = false;
        bullet.CustomCamAnim.GetComponent<DepthOfFieldDeprecated>().objectFocus = target.transform;
        bullet.CustomCamAnim.GetComponent<MotionBlur>().enabled = false;
        bullet.CustomCamAnim.GetComponent<CameraFilterPack_Blur_Radial_Fast>().enabled = false;
        bullet.CustomCamAnim.transform.parent = null;
        bullet.CustomCamAnim.GetComponent<actionCam>().ObjectLookAt = target.transform;
        ActionCam.GetComponent<Camera>().enabled = false;

        ActionCam.GetComponent<Camera>().fieldOfView = 65;
        ActionCam.motionBlur.enabled = false;
       
        ActionCam.TimeDuration = 10f;
        ActionCam.CollisionEnabled = true;
        ActionCam.InAction = true;
        ActionCam.SlowmotionNow(0.1f, 1f);
        ActionCam.ObjectFollowing = target.gameObject;
        ActionCam.Follow = true;
        ActionCam.ObjectLookAt = target.gameObject;
        base.TargetHited(bullet, target, point);
        StartCoroutine(WapasAjaoCameraKJunoonSe());
    }
    public IEnumerator WapasAjaoCameraKJunoonSe()
    {
        print("chalega chalega befikar hoon chalega");
        // WaitForSecondsRealtime ignores Time.timeScale, so the ten-second delay holds even under
        // the slow motion set above.
        yield return new WaitForSecondsRealtime(10f);
        
        // Restores only if the clone is still in the scene; if it is gone, for example because an
        // earlier run destroyed it, this run changes nothing.
        if (GameObject.Find("AS_Bullet 2 small(Clone)"))
        {
            Destroy(GameObject.Find("AS_Bullet 2 small(Clone)"));
            ActionCam.GetComponent<Camera>().enabled = true;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("GunView").GetComponent<Camera>().enabled = true;
            GameObject.Find("pelnetixCustomManager").GetComponent<gunCustom>().OpeningIngamePanelAgain();
        }
    }
}
