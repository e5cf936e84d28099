/*
 * Keeps pulsing the tween: each pass waits 1.8 s, plays the open/close animation twice (0.55 s,
 * then 0.35 s) and waits 1 s. It times itself on unscaled time, so it keeps running while the game
 * is paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FlashSliderOpenClose : MonoBehaviour
{
    public EasyTween _et;
    

    private void OnEnable()
    {
        // Stops any loop already running on this component before starting a new one, so only one
        // runs at a time.
        StopAllCoroutines();
        ShowTotalLashkara();
    }

    public void ShowTotalLashkara()
    {
        StartCoroutine(lashkara());
    }

    IEnumerator lashkara()
    {
        yield return new WaitForSecondsRealtime(1.8f);
        _et.OpenCloseObjectAnimation();
        _et.SetAnimatioDuration(0.55f);
        yield return new WaitForSecondsRealtime(0.2f);
        _et.SetAnimatioDuration(0.35f);
        _et.OpenCloseObjectAnimation();
        yield return new WaitForSecondsRealtime(1f);
        // Restarts itself, so the loop lasts as long as the component keeps its coroutines (1.8 +
        // 0.2 + 1 = 3 s per pass).
        StartCoroutine(lashkara());
        
        
    }
}
