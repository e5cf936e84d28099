/*
 * Applies head-shot damage, scaled by a float multiplier, when a bullet hits this capsule
 * collider, then plays hit audio and runs base handling.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Head : AS_BulletHiter
{
    public DamageManager damageManage;
    public int Suffix = 2;
    public float DamageMult = 3;
    void Start()
    {
        if (damageManage == null)
        {
            damageManage = RootObject.GetComponent<DamageManager>();
        }
    }
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        float Distance = Vector3.Distance(bullet.pointShoot, hit.point);

        if (damageManage)
        {
            // The float product is truncated toward zero: Damage 7 with DamageMult 1.5 gives 10.5,
            // passed on as 10.
            int RealDamage = (int)(bullet.Damage * DamageMult);
            damageManage.ApplyDamage(RealDamage, bullet.transform.forward * bullet.HitForce, Distance, Suffix);
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }


}
