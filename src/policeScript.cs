/*
 * Makes four police characters start their shooting animation one after another by setting the
 * policeShoot bool on each Animator at staggered times. Start caches the four Animators and
 * schedules the sequence.
 */
using UnityEngine;

public class policeScript : MonoBehaviour
{
    public GameObject _go_police_1;
    public GameObject _go_police_2;
    public GameObject _go_police_3;
    public GameObject _go_police_4;
    public float _f_DifferenceTimeBwAnimations;
    Animator _animator_p1;
    Animator _animator_p2;
    Animator _animator_p3;
    Animator _animator_p4;
    // Start is called before the first frame update
    void Start()
    {
        _animator_p1 = _go_police_1.GetComponent<Animator>();
        _animator_p2 = _go_police_2.GetComponent<Animator>();
        _animator_p3 = _go_police_3.GetComponent<Animator>();
        _animator_p4 = _go_police_4.GetComponent<Animator>();
        DifferentiateBetweenAllCopsAnimations();

    }
    /// <summary>
    /// Delays are multiples of _f_DifferenceTimeBwAnimations: with 0.5 the four cops start at 0.5,
    /// 1, 1.5 and 2 seconds. Invoke uses scaled time and finds methods by name, so renaming a
    /// PoliceAnimation method breaks its scheduled call.
    /// </summary>
    public void DifferentiateBetweenAllCopsAnimations()
    {
        Invoke("PoliceAnimation_p1", 1f * _f_DifferenceTimeBwAnimations);
        Invoke("PoliceAnimation_p2", 2f * _f_DifferenceTimeBwAnimations);
        Invoke("PoliceAnimation_p3", 3f * _f_DifferenceTimeBwAnimations);
        Invoke("PoliceAnimation_p4", 4f * _f_DifferenceTimeBwAnimations);
    }
    public void PoliceAnimation_p1()
    {
        _animator_p1.SetBool("policeShoot", true);

    }

    public void PoliceAnimation_p2()
    {
        _animator_p2.SetBool("policeShoot", true);


    }
    public void PoliceAnimation_p3()
    {
        _animator_p3.SetBool("policeShoot", true);

    }
    public void PoliceAnimation_p4()
    {
        _animator_p4.SetBool("policeShoot", true);

    }
}
