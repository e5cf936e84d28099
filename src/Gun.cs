using UnityEngine;

public class Gun : MonoBehaviour
{
    public Camera NormalCamera;
    public float NormalFOV = 60;
    public int IndexZoom;
    public GameObject Bullet;
    public AS_ActionPreset ActionPreset;
    private bool _b_zoomed;

    void Update()
    {
        // Zoomed, the view narrows by the zoom step: step 2 gives a third of the normal field of view.
        NormalCamera.fieldOfView = _b_zoomed ? NormalFOV / (IndexZoom + 1) : NormalFOV;
    }

    public void CustomZoom(bool zoom)
    {
        _b_zoomed = zoom;
    }

    /// <summary>
    /// Fires a bullet from the gun the way the gun faces, followed by the action preset.
    /// </summary>
    public void Shoot()
    {
        GameObject bullet = Instantiate(Bullet, transform.position, transform.rotation);
        AS_Bullet _bullet = bullet.GetComponent<AS_Bullet>();
        _bullet.pointShoot = transform.position;
        _bullet.ActionPreset = ActionPreset;
        ActionPreset.Shoot(bullet);
    }
}
