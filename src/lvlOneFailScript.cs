/*
 * Fail zone for levels 1 and 3. On level 1 any Enemy entering fails the level at once. On level 3
 * each entering Enemy is destroyed and counted, and the second one fails the level. On other
 * levels nothing happens.
 */
using UnityEngine;
using UnityEngine.Analytics;


public class lvlOneFailScript : MonoBehaviour
{
    private gunCustom _gunCustom;
    private LevelManager _levelManager;
    private int _i_noOfEnemiesReached;
    
    // Start is called before the first frame update
    void Start()
    {
        _gunCustom = FindObjectOfType<gunCustom>();
        _levelManager = FindObjectOfType<LevelManager>();
        _i_noOfEnemiesReached = 0;
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("in a collision");
        if(other.gameObject.tag == "Enemy")
        {
            if(_levelManager._i_CurrentLevelNo == 1)
            {
                _gunCustom.LevelFailed();
            }
            else if(_levelManager._i_CurrentLevelNo == 3)
            {
                // Destroying the enemy on entry means it can't be counted twice.
                Destroy(other.gameObject);
                _i_noOfEnemiesReached++;
                // Only the second arrival fails the level, and a third would not trigger it again.
                if (_i_noOfEnemiesReached == 2)
                {
                    _gunCustom.LevelFailed();
                }
            }

        }
    }
}
