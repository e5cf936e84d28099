/*
 * Applies body-shot damage when a bullet hits this capsule collider, then plays hit audio and runs
 * the base hit handling.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Body : AS_BulletHiter
{
    public int Suffix = 0;
    public DamageManager damageManage;
    public int DamageMult = 1;
    void Start()
    {
        // Falls back to the DamageManager on RootObject when none is assigned in the Inspector.
        if (damageManage == null)
        {
            damageManage = RootObject.GetComponent<DamageManager>();
        }
    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        // The distance from shot origin to impact goes to ApplyDamage along with the push force.
        float Distance = Vector3.Distance(bullet.pointShoot, hit.point);

        if (damageManage)
        {
            // Body damage is the bullet's damage times DamageMult. Suffix 0 marks a body hit.
            int RealDamage = bullet.Damage * DamageMult;
            damageManage.ApplyDamage(RealDamage, bullet.transform.forward * bullet.HitForce, Distance,Suffix);
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }
}
