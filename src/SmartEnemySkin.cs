/*
 * On enable, records which skin is active. If several are active the last one wins, and if none
 * are active the old value stays.
 */
using UnityEngine;

public class SmartEnemySkin : MonoBehaviour
{
    public int _i_CurrentSkin;
    public GameObject[] _Skins;
    private void OnEnable()
    {
        for (int i=0; i<_Skins.Length; i++)
        {
            if (_Skins[i].activeInHierarchy)
            {
                _i_CurrentSkin = i;
            }
        }
    }
}
