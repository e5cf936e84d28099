/*
 * Fails level 9 in two ways. An Enemy entering this trigger fails it if its SucideBomberManager
 * marks it as the last one left. Callers of CheckIfBothReached add to a running count, and the
 * level fails when that count reaches 2.
 */
using UnityEngine;

public class lvl9 : MonoBehaviour
{
    private SucideBomberManager _SucideBomberManager;
    private gunCustom _guncustom;
    private int _i_noOfEnemiesReached;


    public void CheckIfBothReached(int no)
    {
        _i_noOfEnemiesReached += no;
        // Only an exact match counts. Adding 1 and then 2 jumps from 1 to 3 and never fails here.
        if (_i_noOfEnemiesReached == 2)
        {
            _guncustom.LevelFailed();

        }
    }
    // Start is called before the first frame update
    void Start()
    {
        _guncustom = FindObjectOfType<gunCustom>();
        _i_noOfEnemiesReached = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("zzzzzzzz");
        if (other.gameObject.tag == "Enemy")
        {
            _SucideBomberManager = other.gameObject.GetComponent<SucideBomberManager>();
            // Only the bomber flagged by FriendKilledRunNow fails the level on contact. Other
            // enemies pass through without effect.
            if(_SucideBomberManager._b_imtheonlyoneleft == true)
            {
                _guncustom.LevelFailed();
            }
        }
    }
}
