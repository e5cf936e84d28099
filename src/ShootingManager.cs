/*
 * Cycles three shooters so that one at a time plays the "sh_lookingAround" animation while the
 * other two keep "sh_gunplay". Start caches each shooter's Animator and puts all three into
 * gunplay. Chained Invoke calls then step through PresetOne → PresetTwo → PresetThree → PresetOne
 * with no end. One full cycle takes 1.5 + 5.5 + 1.5 = 8.5 s of scaled time.
 */
using UnityEngine;

public class ShootingManager : MonoBehaviour
{
    private Animator _animator;
    public GameObject _go_shooter_1;
    public GameObject _go_shooter_2;
    public GameObject _go_shooter_3;

    private Animator _animator_sh_1;
    private Animator _animator_sh_2;
    private Animator _animator_sh_3;
    // Start is called before the first frame update
    void Start()
    {
        // Each shooter object needs an Animator. The presets below use these cached references
        // directly.
        _animator_sh_1 = _go_shooter_1.GetComponent<Animator>();
        _animator_sh_2 = _go_shooter_2.GetComponent<Animator>();
        _animator_sh_3 = _go_shooter_3.GetComponent<Animator>();
        SetupAnimations();
    }

    /// <summary>
    /// Starting state: nobody looks around and all three play with guns. After 1.5 s the first
    /// preset takes over.
    /// </summary>
    private void SetupAnimations()
    {
        if(_go_shooter_1.gameObject != null)
        _animator_sh_1.SetBool("sh_lookingAround", false);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_lookingAround", false);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_lookingAround", false);

        if (_go_shooter_1.gameObject != null)
            _animator_sh_1.SetBool("sh_gunplay", true);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_gunplay", true);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_gunplay", true);

        // Invoke finds the method by its string name, so renaming PresetOne without updating this
        // string stops the cycle.
        Invoke("PresetOne", 1.5f);
    }

    /// <summary>
    /// Shooter 1 looks around while shooters 2 and 3 keep gunplay. The flags are set in pairs, so
    /// exactly one animator has gunplay off.
    /// </summary>
    private void PresetOne()
    {
        if (_go_shooter_1.gameObject != null)
            _animator_sh_1.SetBool("sh_lookingAround", true);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_lookingAround", false);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_lookingAround", false);

        if (_go_shooter_1.gameObject != null)
            _animator_sh_1.SetBool("sh_gunplay", false);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_gunplay", true);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_gunplay", true);

        // Shooter 1's turn lasts 1.5 s before shooter 2 takes over.
        Invoke("PresetTwo", 1.5f);
    }

    /// <summary>
    /// Shooter 2 looks around while shooters 1 and 3 play with guns. This preset holds for 5.5 s,
    /// the longest step in the cycle.
    /// </summary>
    private void PresetTwo()
    {
        if (_go_shooter_1.gameObject != null)
            _animator_sh_1.SetBool("sh_lookingAround", false);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_lookingAround", true);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_lookingAround", false);

        if (_go_shooter_1.gameObject != null)
            _animator_sh_1.SetBool("sh_gunplay", true);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_gunplay", false);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_gunplay", true);

        Invoke("PresetThree", 5.5f);
    }

    /// <summary>
    /// Shooter 3 looks around while shooters 1 and 2 play with guns.
    /// </summary>
    private void PresetThree()
    {
        if (_go_shooter_1.gameObject != null)
            _animator_sh_1.SetBool("sh_lookingAround", false);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_lookingAround", false);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_lookingAround", true);

        if (_go_shooter_1.gameObject != null)
            _animator_sh_1.SetBool("sh_gunplay", true);

        if (_go_shooter_2.gameObject != null)
            _animator_sh_2.SetBool("sh_gunplay", true);

        if (_go_shooter_3.gameObject != null)
            _animator_sh_3.SetBool("sh_gunplay", false);

        // Going back to PresetOne, not SetupAnimations, makes the three presets repeat
        // indefinitely.
        Invoke("PresetOne", 1.5f);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
