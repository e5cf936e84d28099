/*
 * Plays levels as a user would and checks the rules of a round: brief and timer, zoom, bullet
 * count, damage and kills, the bullet camera, civilian and health failures, and pause, restart and
 * the level screen. Progress stored with playerUtilityStore before launch picks the unlocked level
 * and the gun. Most timing checks bracket an event with two waits, one just before it and one just
 * after.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Launch;

public class LevelTests
{
    [Fact]
    public void LevelStartsWithBriefGunSpawnAndTimer()
    {
        Fresh(() => { playerUtilityStore.SetUnlockedLevelNo(2); playerUtilityStore.SetCurrentEquipedGunID(2); });
        Do("wait 4.2", "click Yes", "click Levels", "click Level2", "click PlayLevel");
        Assert.True(Active("BriefPanel"));
        // The OK button is absent at first and can be clicked only after the 3.2 s wait.
        Assert.False(Active("OK"));
        Assert.True(Get<AudioSource>("GameplayMusic").isPlaying);
        Assert.False(Get<AudioSource>("MenuMusic").isPlaying);
        Do("wait 3.2");
        Do("click OK");
        Assert.True(Active("InGamePanel"));
        Assert.True(Active("GunMesh3"));
        Assert.False(Active("GunMesh1"));
        Assert.Equal(90, Find("Player").transform.eulerAngles.y, 1);
        Assert.Equal(3, Get<Slider>("Zoom").maxValue);
        Do("wait 1");
        // The timer reads 00 : 56 one second after OK, and the failure comes between 56 and 57.1 s
        // after OK, so the level runs out at about 57 s.
        Assert.Equal("00 : 56", Text("Timer"));
        Do("wait 55");
        Assert.False(Active("LevelFailedPanel"));
        Do("wait 1.1");
        Assert.True(Active("LevelFailedPanel"));
    }

    [Fact]
    public void ZoomSliderSwitchesScopeAndNarrowsTheView()
    {
        Fresh(() => playerUtilityStore.SetCurrentEquipedGunID(2));
        Do("wait 4.2", "click Yes", "click Levels", "click PlayLevel", "wait 3.2", "click OK");
        Camera view = Get<Camera>("FPSCamera");
        Do("slide Zoom 2");
        Assert.True(Active("Scope"));
        Assert.False(Active("Crosshair"));
        // A zoom of 2 swaps the crosshair for the scope and narrows the view to 20 degrees, and a
        // zoom of 0 puts both back at 60.
        Assert.Equal(20, view.fieldOfView, 3);
        Do("slide Zoom 0");
        Assert.False(Active("Scope"));
        Assert.True(Active("Crosshair"));
        Assert.Equal(60, view.fieldOfView, 3);
    }

    [Fact]
    public void EachShotIsCountedAndTheLastOneFailsTheLevel()
    {
        ToLevel(2);
        Do("aim Windmill", "click Shoot");
        // The first shot reads 1/8 and leaves 7/8 = 0.875 of the ammo bar. Seven more make 8/8 and
        // turn Shoot off, and a click after that prints "Shoot is not clickable", which Do
        // returns.
        Assert.Equal("1/8", Text("Bullets"));
        Assert.Equal(7 / 8f, Get<Image>("AmmoBar").fillAmount, 3);
        Do(Enumerable.Repeat("click Shoot", 7).ToArray());
        Assert.Equal("8/8", Text("Bullets"));
        Assert.False(Get<Button>("Shoot").interactable);
        Assert.Contains("Shoot is not clickable", Do("click Shoot"));
        // The failure comes between 2.3 and 2.6 s after the last shot.
        Do("wait 2.3");
        Assert.False(Active("LevelFailedPanel"));
        Do("wait 0.3");
        Assert.True(Active("LevelFailedPanel"));
    }

    [Fact]
    public void TheLastBulletCanStillWin()
    {
        ToLevel(1);
        Do("aim Windmill");
        Do(Enumerable.Repeat("click Shoot", 7).ToArray());
        // The last of eight bullets still wins. A later LevelFailed call must not show the failed
        // panel over the win.
        Do("aim Enemy1Head", "click Shoot", "wait 6");
        Assert.True(Active("LevelCompletePanel"));
        Assert.False(Active("LevelFailedPanel"));
        Game.LevelFailed();
        Assert.False(Active("LevelFailedPanel"));
    }

    [Fact]
    public void HeadBodyAndWallHitsUntilTheLevelIsWon()
    {
        ToLevel(2);
        // Each 14 s wait outlasts the bullet camera, which the bullet-camera test shows finished
        // by 10.8 s. A head shot kills Enemy1 and counts one kill, a wall hit plays the wall's
        // sound, and one body hit leaves Enemy2 at 60.
        Do("aim Enemy1Head", "click Shoot", "wait 14");
        Assert.False(Active("Enemy1"));
        Assert.Equal(1, Game.GetNoOfEnimiesKilledThisLevel());
        Do("aim Wall", "click Shoot", "wait 14");
        Assert.True(Get<AudioSource>("Wall").isPlaying);
        Do("aim Enemy2Body", "click Shoot", "wait 14");
        Assert.Equal(60, Get<DamageManager>("Enemy2").HP);
        // From 100 HP, body hits of 40 give 100 → 60 → 20 → dead. The win pays 200 coins to a
        // store that starts empty and unlocks level 3.
        Do("aim Enemy2Body", "click Shoot", "wait 14", "aim Enemy2Body", "click Shoot", "wait 5");
        Assert.True(Active("LevelCompletePanel"));
        Assert.Equal("200", Text("WinAmount"));
        Assert.Equal(200, playerUtilityStore.GetTotalCoinsYouHave());
        Assert.Equal(3, playerUtilityStore.GetUnlockedLevelNo());
    }

    [Fact]
    public void DamageAndUnlockRules()
    {
        // Head damage is truncated: 7 × 1.5 = 10.5 takes 10.
        ToLevel(2);
        Find("Enemy1Head").GetComponent<Hit_Head>().DamageMult = 1.5f;
        Game._gun.Bullet.GetComponent<AS_Bullet>().Damage = 7;
        Do("aim Enemy1Head", "click Shoot", "wait 5");
        // 90 left after one hit also shows that HP starts at 100.
        Assert.Equal(90, Get<DamageManager>("Enemy1").HP);

        // A dead enemy counts once.
        DamageManager enemy = Get<DamageManager>("Enemy2");
        enemy.ApplyDamage(100, Vector3.zero, 0, 0);
        enemy.ApplyDamage(100, Vector3.zero, 0, 0);
        // One kill, not two, means the second call on a dead enemy adds nothing. Enemy1 is still
        // alive at 90.
        Assert.Equal(1, Game.GetNoOfEnimiesKilledThisLevel());

        // A replay unlocks nothing.
        Fresh(() => playerUtilityStore.SetUnlockedLevelNo(3));
        Do("wait 4.2", "click Yes", "click Levels", "click Level1", "click PlayLevel", "wait 3.2", "click OK");
        // A kill count of 1 is enough to win level 1 within 2.1 s, and level 3 stays the highest
        // unlocked.
        Game.SetNoOfEnimiesKilledThisLevel(1);
        Do("wait 2.1");
        Assert.True(Active("LevelCompletePanel"));
        Assert.Equal(3, playerUtilityStore.GetUnlockedLevelNo());

        // The last level unlocks nothing past itself.
        ToLevel(10);
        Game.SetNoOfEnimiesKilledThisLevel(3);
        // Level 10 wins at 3 kills. The printed output is checked for "Exception", and the
        // unlocked level stays at 10.
        string said = Do("wait 2.1");
        Assert.True(Active("LevelCompletePanel"));
        Assert.DoesNotContain("Exception", said);
        Assert.Equal(10, playerUtilityStore.GetUnlockedLevelNo());
    }

    [Fact]
    public void BulletCameraTakesOverUntilTenSecondsAfterTheHit()
    {
        ToLevel(2);
        // 0.3 s after a head shot, time is slowed, the bullet camera is up, and the FPS camera and
        // in-game panel are off.
        string said = Do("aim Enemy1Head", "click Shoot", "wait 0.3");
        Assert.True(Time.timeScale < 1);
        Assert.True(Active("BulletCamera"));
        Assert.False(Get<Camera>("FPSCamera").enabled);
        Assert.False(Active("InGamePanel"));
        said += Do("wait 3.5");
        Assert.DoesNotContain("Exception", said);
        AS_ActionCamera action = Get<AS_ActionCamera>("ActionCamera");
        Assert.True(action.HitTarget);
        Assert.True(action.Follow);
        Assert.Equal(10, action.TimeDuration);
        // After 10.8 s of waits in all, the bullet is gone, both gameplay cameras and the in-game
        // panel are back, time is normal and the action camera is idle.
        Do("wait 7");
        Assert.False(Active("AS_Bullet 2 small(Clone)"));
        Assert.True(Get<Camera>("FPSCamera").enabled);
        Assert.True(Get<Camera>("GunView").enabled);
        Assert.True(Active("InGamePanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(action.InAction);
    }

    [Fact]
    public void KillingTheCivilianFailsTheLevel()
    {
        ToLevel(2);
        // Killing the civilian fails the level within 4 s, shows the CivilianKilled text and stops
        // the gameplay music.
        Do("aim CivilianHead", "click Shoot", "wait 4");
        Assert.True(Active("LevelFailedPanel"));
        Assert.True(Get<Text>("CivilianKilled").enabled);
        Assert.False(Get<AudioSource>("GameplayMusic").isPlaying);
    }

    [Fact]
    public void HealthDrainFailsTheLevelOnce()
    {
        ToLevel(2);
        Do("key A");
        float health = Get<Image>("HealthBar").fillAmount;
        Assert.InRange(health, 0.01f, 0.5f);
        Assert.Equal("playerHealthAnim", Game.healthImage.CurrentState);
        // After key A, the bar sits between 0.01 and 0.5 and the health animation plays. The level
        // fails by 5.1 s, and across a further 10.1 s "Level Failed" must appear on only one
        // printed line.
        string said = Do("wait 5.1");
        Assert.True(Active("LevelFailedPanel"));
        said += Do("wait 10.1");
        Assert.Single(said.Split('\n'), l => l.Contains("Level Failed"));
    }

    [Fact]
    public void HealthDrainStopsAfterAWinOrTheLastBullet()
    {
        ToLevel(1);
        Do("key A");
        Game.SetNoOfEnimiesKilledThisLevel(1);
        // A win set by the kill count during the drain must end on the complete panel alone. In
        // the second part, eight shots use the whole magazine and must set the flag that stops the
        // drain.
        Do("wait 6");
        Assert.True(Active("LevelCompletePanel"));
        Assert.False(Active("LevelFailedPanel"));

        ToLevel(1);
        Do("aim Windmill");
        Do(Enumerable.Repeat("click Shoot", 8).ToArray());
        Assert.True(Game._b_stopDecreaseHealthRoutine);
    }

    [Fact]
    public void PauseResumeLevelScreenAndRestart()
    {
        ToLevel(5);
        // Pause sets the time scale to 0, shows the banner and turns on the action camera's other
        // time system, and Resume undoes all three.
        Do("click Pause");
        Assert.True(Active("PausedPanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(AdsManager.instance.bannerShowing);
        Assert.True(Game._AS_ActionCamera.HaveAnotherTimeSytem);
        Do("click Resume");
        Assert.True(Active("InGamePanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AdsManager.instance.bannerShowing);
        Assert.False(Game._AS_ActionCamera.HaveAnotherTimeSytem);
        Do("click Pause", "click Levels");
        Assert.True(Active("LevelScreenPanel"));
        // Close on a level screen opened from pause goes back to the pause panel.
        Do("click Close");
        Assert.True(Active("PausedPanel"));
        // A level screen opened after a health-drain failure plays the menu music. Restart then
        // reloads Level_5, and EngineHost counts it as exactly one more scene load.
        Do("click Resume", "key A", "wait 5.1", "click Levels");
        Assert.True(Active("LevelScreenPanel"));
        Assert.True(Get<AudioSource>("MenuMusic").isPlaying);
        Game.LevelFailed();
        int loads = UnityEngine.EngineHost.SceneLoads;
        Do("click Restart");
        Assert.Equal("Level_5", Scene);
        Assert.Equal(loads + 1, UnityEngine.EngineHost.SceneLoads);
        // A restart from pause and a replay from the level screen must each leave the time scale
        // at 1. The timer reads 00 : 55 two seconds after OK, which fits the 57 s clock seen in
        // level 2.
        Do("wait 3.2", "click OK", "click Pause", "click Restart", "wait 3.2", "click OK");
        Assert.True(Active("InGamePanel"));
        Assert.Equal(1, Time.timeScale);
        Do("click Pause", "click Levels", "click Level5", "click PlayLevel", "wait 3.2", "click OK", "wait 2");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("00 : 55", Text("Timer"));

        // With the ShowAds preference stored as 1 before launch, pausing must not show the banner.
        Fresh(() => { playerUtilityStore.SetUnlockedLevelNo(1); PlayerPrefs.SetInt("ShowAds", 1); });
        Do("wait 4.2", "click Yes", "click Levels", "click PlayLevel", "wait 3.2", "click OK", "click Pause");
        Assert.False(AdsManager.instance.bannerShowing);
    }
}
