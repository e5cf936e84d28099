using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
    // The body that owns this collider.
    public GameObject RootObject;

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
    }

    /// <summary>
    /// Plays the impact sound, where this hiter has one.
    /// </summary>
    public void AddAudio(Vector3 point)
    {
        AudioSource _audio = GetComponent<AudioSource>();
        if (_audio)
        {
            _audio.Play();
        }
    }
}
