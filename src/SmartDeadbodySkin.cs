/*
 * Shows one skin: every entry is hidden, then the entry at the given index is activated.
 */
using UnityEngine;

public class SmartDeadbodySkin : MonoBehaviour
{
    public GameObject[] _Skin;
    public void TurnThisSkinOn(int _this)
    {
        for (int i = 0; i < _Skin.Length; i++)
        {
            _Skin[i].SetActive(false);
        }
        _Skin[_this].SetActive(true);

    }
}
