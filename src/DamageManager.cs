/*
 * Counts HP down on each hit and, once HP reaches zero or below, runs Dead a single time, which
 * reports the death to the scene's gunCustom, alerts every other SucideBomberManager and destroys
 * this object.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour
{
    public int HP = 100;
    public GameObject DeadBody;
    private bool _b_dead;

    public void ApplyDamage(int damage, Vector3 force, float distance, int suffix)
    {
        // Destroy only takes effect at the end of the frame, so a later hit in the same frame
        // still reaches here and must not report a second death.
        if (_b_dead)
        {
            return;
        }
        HP -= damage;
        // With HP 100, three hits of 40 leave 60, 20 and then -20, and only the third hit runs
        // Dead.
        if (HP <= 0)
        {
            Dead();
        }
    }

    /// <summary>
    /// A civilian's death fails the level, an enemy's counts as a kill; the body is swapped for a
    /// dead body wearing the same skin.
    /// </summary>
    void Dead()
    {
        _b_dead = true;
        gunCustom _guncustom = FindObjectOfType<gunCustom>();
        if (GetComponent<PedestrianObject>())
        {
            _guncustom.LevelFailed(true);
        }
        else
        {
            _guncustom.SetNoOfEnimiesKilledThisLevel(_guncustom.GetNoOfEnimiesKilledThisLevel() + 1);
        }

        foreach (SucideBomberManager _other in FindObjectsOfType<SucideBomberManager>())
        {
            if (_other.gameObject != gameObject)
            {
                _other.FriendKilledRunNow();
            }
        }

        if (DeadBody)
        {
            GameObject body = Instantiate(DeadBody, transform.position, transform.rotation);
            SmartEnemySkin _skin = GetComponent<SmartEnemySkin>();
            if (_skin && body.GetComponent<SmartDeadbodySkin>())
            {
                body.GetComponent<SmartDeadbodySkin>().TurnThisSkinOn(_skin._i_CurrentSkin);
            }
        }
        Destroy(gameObject);
    }
}
