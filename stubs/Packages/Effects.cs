// Stand-ins for the render effects (Unity's standard image effects MotionBlur and
// DepthOfFieldDeprecated, and CameraFilterPack_Blur_Radial_Fast) and for the UI tween packages
// (EasyTween, TweenPosition): they hold their settings and state and draw nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur : Behaviour
    {
        public float blurAmount;
    }

    public class DepthOfFieldDeprecated : Behaviour
    {
        public Transform objectFocus;
    }
}

public class CameraFilterPack_Blur_Radial_Fast : Behaviour { }

/// <summary>Each call toggles the tween between open and closed.</summary>
public class EasyTween : MonoBehaviour
{
    public bool IsOpen;
    public float Duration = 1;

    public void OpenCloseObjectAnimation() { IsOpen = !IsOpen; }

    public void SetAnimatioDuration(float duration) { Duration = duration; }
}

public class TweenPosition : MonoBehaviour { }
