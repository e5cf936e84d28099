/*
 * Saves the RectTransform's world position at each enable and loops endlessly: the TweenPosition
 * runs for 2 s, is disabled for 1 s, then runs again. SetRectTransformToBasic moves the rect back
 * to the saved position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TweenStoper : MonoBehaviour
{

    public TweenPosition _TP;
    private RectTransform _RectTransform;
    private Vector3 _basicPosition;

    private void OnEnable()
    {
        _RectTransform = GetComponent<RectTransform>();
        _basicPosition = _RectTransform.position;


        StartCoroutine(enablesetter());
    }
    IEnumerator enablesetter()
    {
        // Unscaled waits keep the cycle going while timeScale is 0. Each pass lasts 3 s.
        yield return new WaitForSecondsRealtime(2);
        _TP.enabled = false;
        yield return new WaitForSecondsRealtime(1);
        _TP.enabled = true;
        StartCoroutine(enablesetter());
    }

    public void SetRectTransformToBasic()
    {
        _RectTransform.position = _basicPosition;
    }

   
    

}
