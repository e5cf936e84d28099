using UnityEngine;

public class SplashScreenManager : MonoBehaviour
{
    private SoundManager _soundManager;
    // Start is called before the first frame update
    void Start()
    {
        // Needs a SoundManager in the scene. Main menu music starts here.
        _soundManager = FindObjectOfType<SoundManager>();
        _soundManager.S_PlayMainMenuBG();
    }
}
