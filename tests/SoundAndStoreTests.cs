/*
 * Checks that the sound manager switches menu and gameplay music from keys and pause calls, and
 * that the progress store returns its default values after PlayerPrefs is cleared.
 */
using UnityEngine;
using Xunit;
using static Launch;

public class SoundAndStoreTests
{
    [Fact]
    public void MusicKeysAndPause()
    {
        ToMenu();
        AudioSource menu = Get<AudioSource>("MenuMusic"), gameplay = Get<AudioSource>("GameplayMusic");
        // S stops menu music, D starts gameplay music, F stops it and A restarts menu music.
        Do("key S");
        Assert.False(menu.isPlaying);
        Do("key D");
        Assert.True(gameplay.isPlaying);
        Do("key F");
        Assert.False(gameplay.isPlaying);
        Do("key A");
        Assert.True(menu.isPlaying);

        SoundManager sounds = Object.FindObjectOfType<SoundManager>();
        sounds.S_PauedIngameMusic();
        Assert.False(gameplay.isPlaying);
        sounds.S_PlayGamePlayBG();
        // Pausing and then unpausing gameplay music leaves it playing again.
        sounds.S_PauedIngameMusic();
        sounds.S_UnPauedIngameMusic();
        Assert.True(gameplay.isPlaying);
    }

    [Fact]
    public void ProgressStoreKeepsItsDefaults()
    {
        PlayerPrefs.DeleteAll();
        Assert.Equal(0, playerUtilityStore.GetTotalCoinsYouHave());
        Assert.Equal(1, playerUtilityStore.GetUnlockedLevelNo());
        Assert.Equal(1, playerUtilityStore.GetCurrentSelectedLevelNo());
        Assert.Equal(0, playerUtilityStore.GetCurrentEquipedGunID());
        Assert.Equal(0, playerUtilityStore.GetTotalNoOfEnimiesKilled());
        Assert.Equal(0, playerUtilityStore.GetUnlockedGun_5());
        // Reading gun 5 on empty prefs writes its default, so the key exists afterwards.
        Assert.True(PlayerPrefs.HasKey(ConstantsCustom.GUN_5));
        playerUtilityStore.SetTotalNoOfEnimiesKilled(4);
        playerUtilityStore.SetCurrentSelectedLevelNo(6);
        Assert.Equal(4, playerUtilityStore.GetTotalNoOfEnimiesKilled());
        Assert.Equal(6, playerUtilityStore.GetCurrentSelectedLevelNo());
    }
}
