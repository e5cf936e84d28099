/*
 * Walks the object forward along its own facing while turning it gradually toward the current
 * waypoint. Entering any trigger moves the target to the next waypoint, wrapping around to the
 * first. Start measures and logs the distance from humanbody to the first waypoint.
 */
using UnityEngine;

public class WalkingAI : MonoBehaviour

{
    public Transform waypoint_1;
    public Transform waypoint_2;
    public Transform waypoint_3;
    public Transform waypoint_4;
    public Transform humanbody;
    public float speed = 1f;
    private float _f_rotationSpeed = 1.1f;
    private float _f_movingspeed = 1f;



    public Transform[] waypoint;
    public int currentIndex;
    public bool changeDirection;
    public Quaternion lookPos;
    private float startTime;
    private float journeyLength;
    private Rigidbody _rb;




    // Start is called before the first frame update
    void Start()
    {
        _rb = GetComponent<Rigidbody>();
        startTime = Time.time;
        journeyLength = Vector3.Distance(humanbody.position, waypoint[currentIndex].position);
        Debug.Log(journeyLength);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along local Z, so the path follows the current facing and the turn below steers
        // it.
        transform.Translate(0, 0, speed * Time.deltaTime);
        lookPos = Quaternion.LookRotation(waypoint[currentIndex].position - transform.position);
        // Unlike the bomber, the factor here is small (≈0.018 per frame at 60 fps), so the object
        // turns in a slow arc.
        transform.localRotation = Quaternion.Slerp(transform.localRotation, lookPos, Time.deltaTime * _f_rotationSpeed);
    }

    private void OnTriggerEnter(Collider other)
    {
        // Entering any trigger counts, with no tag check, so any trigger collider advances the
        // waypoint.
        currentIndex++;
        if (currentIndex >= waypoint.Length)
        {
            currentIndex = 0;
        }
        changeDirection = true;
    }
}
