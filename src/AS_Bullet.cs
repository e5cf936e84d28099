using System.Collections;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class AS_Bullet : MonoBehaviour
{
    public int Damage = 40;
    public float HitForce = 100;
    public float Speed = 60;
    public float DetectRange = 5;
    public float LifeTime = 3;
    public Vector3 pointShoot;
    public GameObject CustomCamAnim;
    public AS_ActionPreset ActionPreset;
    private bool _b_detected;
    private bool _b_hited;
    private Rigidbody _rb;

    void Start()
    {
        _rb = GetComponent<Rigidbody>();
        _rb.velocity = transform.forward * Speed;
        Invoke("DestroyIfNothingDetected", LifeTime);
    }

    /// <summary>
    /// Looks ahead each frame: a hiter within DetectRange is reported to the preset, and one within
    /// this frame's travel is hit, after which the bullet stops.
    /// </summary>
    void Update()
    {
        float travel = _rb.velocity.magnitude * Time.deltaTime;
        RaycastHit hit;
        if (_b_hited || travel <= 0 || !Physics.Raycast(transform.position, _rb.velocity, out hit, Mathf.Max(DetectRange, travel)))
        {
            return;
        }
        AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
        if (!hiter)
        {
            return;
        }
        if (hit.distance <= travel)
        {
            _b_hited = true;
            transform.position = hit.point;
            _rb.velocity = Vector3.zero;
            hiter.OnHit(hit, this);
            ActionPreset.TargetHited(this, hiter, hit.point);
        }
        else if (!_b_detected)
        {
            _b_detected = true;
            ActionPreset.FirstDetected(this, hiter, hit.point);
        }
        else
        {
            ActionPreset.TargetDetected(this, hiter, hit.point);
        }
    }

    // A bullet that found nothing is removed; one that did is left for the preset to remove.
    void DestroyIfNothingDetected()
    {
        if (!_b_detected && !_b_hited)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Moves the bullet camera in to the bullet over that many seconds.
    /// </summary>
    IEnumerator StartLerp(float seconds)
    {
        Vector3 start = CustomCamAnim.transform.localPosition;
        float t = 0;
        while (t < 1 && CustomCamAnim.transform.parent == transform)
        {
            t += Time.deltaTime / seconds;
            CustomCamAnim.transform.localPosition = Vector3.Lerp(start, Vector3.zero, t);
            yield return null;
        }
    }
}
