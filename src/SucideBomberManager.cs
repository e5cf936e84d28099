/*
 * Drives one suicide-bomber enemy. It scales its animation speed on levels 7 and 9. On level 9 it
 * switches to running once its partner dies, and it sets a flag that lvl9 reads. After
 * _b_meatingDone becomes true, Update turns it on the ground plane toward the current waypoint,
 * and each trigger entry with a "WayPoints" object moves the target to the next waypoint, wrapping
 * around.
 */
using UnityEngine;
using UnityEngine.Analytics;


public class SucideBomberManager : MonoBehaviour
{
    public Transform[] waypoint;
    [HideInInspector]
    public int currentIndex;
    public bool _b_meatingDone;
    [HideInInspector]
    public Quaternion lookPos;
    private bool _b_InAnyCollider;
    private LevelManager _levelManager;
    private Animator _animator;
    public float _f_AnimationSpeed;
    /// <summary>
    /// Set only by FriendKilledRunNow on level 9. lvl9 fails the level when an enemy carrying this
    /// flag reaches its trigger.
    /// </summary>
    [HideInInspector]
    public bool _b_imtheonlyoneleft;

   
    /// <summary>
    /// Multiplied by 100 in Update, giving a Slerp factor of deltaTime × 110.
    /// </summary>
    private float _f_rotationSpeed = 1.1f;


    // Start is called before the first frame update
    void Start()
    {
        _levelManager = FindObjectOfType<LevelManager>();
        _animator = GetComponent<Animator>();
        if (_levelManager._i_CurrentLevelNo == 7 || _levelManager._i_CurrentLevelNo == 9)
        {
            // Any other level keeps the animator's own speed.
            SetSpeedsOfAnimations();
        }

    }

    public void SetSpeedsOfAnimations()
    {
        _animator.speed = _f_AnimationSpeed;
    }

    public void FriendKilledRunNow()
    {
        if(_levelManager._i_CurrentLevelNo == 9)
        {
            _animator.SetBool("RunNow", true);
            _b_imtheonlyoneleft = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (_b_meatingDone)
        {
                // Both positions have Y zeroed, so the rotation only turns around the vertical
                // axis, even if the waypoint is higher or lower.
                lookPos = Quaternion.LookRotation((new Vector3(waypoint[currentIndex].position.x, 0, waypoint[currentIndex].position.z) - (new Vector3(transform.position.x, 0, transform.position.z))));
                // Slerp clamps its factor to 1. At 60 fps, 0.0167 × 110 ≈ 1.83, so the enemy faces
                // the waypoint fully within a single frame.
                transform.localRotation = Quaternion.Slerp(transform.localRotation, lookPos, Time.deltaTime * _f_rotationSpeed * 100);
        }
        
    }


    /// <summary>
    /// Called by Invoke 0.5 s after a waypoint hit to allow the next hit to count.
    /// </summary>
    public void SetTriggersSomeLate()
    {
        _b_InAnyCollider = false;
    }
    private void OnTriggerEnter(Collider other)
    {
        // The lockout means overlapping waypoint triggers within 0.5 s advance the index only
        // once.
        if (_b_meatingDone && !_b_InAnyCollider)
        {
            if (gameObject.tag == "Enemy" && other.gameObject.tag == "WayPoints")
            {
                currentIndex++;
                Debug.Log(gameObject.name + " this obj name");
                Debug.Log(currentIndex + " its currenr index");
                // With 4 waypoints, the index goes 1, 2, 3 and then wraps to 0 after the fourth
                // hit.
                if (currentIndex >= waypoint.Length)
                {
                    currentIndex = 0;
                }
                _b_InAnyCollider = true;
                Invoke("SetTriggersSomeLate", 0.5f);
            }
        }
    }
}
