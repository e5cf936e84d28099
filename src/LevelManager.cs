using UnityEngine;

public class LevelManager : MonoBehaviour
{
    // Set in each level scene: Level_N holds N.
    public int _i_CurrentLevelNo;
}
