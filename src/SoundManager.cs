using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource _mainMenuBG;
    public AudioSource _GamePlayBG;
    public AudioSource _shellSound;
    public AudioSource _airClickSound;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only in the frame the key goes down, so a held key plays the track once.
        if (Input.GetKeyDown(KeyCode.A))
        {
            S_PlayMainMenuBG();
        }
        if(Input.GetKeyDown(KeyCode.S))
            {
            S_StopMainMenuBG();
        }
        if(Input.GetKeyDown(KeyCode.D))
        {
            S_PlayGamePlayBG();
        }
        if (Input.GetKeyDown(KeyCode.F))
        {
            S_StopGamePlayBG();
        }
    }

    public void S_PlayMainMenuBG()
    {
        _mainMenuBG.Play();
    }

    public void S_StopMainMenuBG()
    {
        _mainMenuBG.Stop();
    }

    public void S_PlayGamePlayBG()
    {
        _GamePlayBG.Play();
    }
    /// <summary>
    /// Pause keeps the playback position for UnPause. Stop does not.
    /// </summary>
    public void S_PauedIngameMusic()
    {
        _GamePlayBG.Pause();
    }
    public void S_UnPauedIngameMusic()
    {
        _GamePlayBG.UnPause();
    }
    public void S_StopGamePlayBG()
    {
        _GamePlayBG.Stop();
    }

    public void PlayShellSound()
    {
        _shellSound.Play();
    }

    public void PlayAirSelectSound()
    {
        _airClickSound.Play();
    }
}
