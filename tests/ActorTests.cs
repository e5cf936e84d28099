/*
 * Plays levels through Launch's text commands and checks how enemies, police, shooters and scenery
 * act over time. Each test enters a level with ToLevel or Fresh, then moves objects or waits with
 * Do, then reads objects by name. Active is true only when GameObject.Find returns an object of
 * that name, so an object that has gone and a panel that is not shown read alike. Launch turns off
 * parallel runs because the tests share static state.
 */
using UnityEngine;
using Xunit;
using static Launch;

public class ActorTests
{
    [Fact]
    public void AnEnemyReachingTheEscapeZoneFailsLevelOne()
    {
        ToLevel(1);
        // The expected escape falls between two waits: no failure 12.5 s after OK, and failure by
        // 14 s.
        Do("wait 12.5");
        Assert.False(Active("LevelFailedPanel"));
        Do("wait 1.5");
        Assert.True(Active("LevelFailedPanel"));
    }

    [Fact]
    public void LevelThreeRemovesTheFirstEscaperAndFailsOnTheSecond()
    {
        ToLevel(3);
        // At 14.5 s the first escaper is gone without a failure, and the second fails the level
        // within 22.5 s of OK.
        Do("wait 14.5");
        Assert.False(Active("Enemy1"));
        Assert.False(Active("LevelFailedPanel"));
        Do("wait 8");
        Assert.True(Active("LevelFailedPanel"));
    }

    [Fact]
    public void DealersMeetThenWalkOffAlongTheirWaypoints()
    {
        ToLevel(6);
        SucideBomberManager dealer = Get<SucideBomberManager>("Enemy1");
        // The move to (25, 0, 20) must mark both dealers as met, and the later move to (35, 0, 20)
        // must advance Enemy1 to index 1 with a yaw of 0, checked to one decimal.
        Do("move Enemy1 25 0 20");
        Assert.True(dealer._b_meatingDone);
        Assert.True(Get<SucideBomberManager>("Enemy2")._b_meatingDone);
        Do("move Enemy1 35 0 20");
        Assert.Equal(1, dealer.currentIndex);
        Assert.Equal(0, dealer.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void OnlyTheBomberSetsOffTheBomb()
    {
        ToLevel(7);
        // A plain enemy at the bomb spot sets off nothing, even after 2 s. The bomber at the same
        // spot leaves an explosion, vanishes, and fails the level 1.3 to 1.6 s later.
        Do("move Enemy1 15 0 -10", "wait 2");
        Assert.False(Active("LevelFailedPanel"));
        Do("move CH FILE 2 Bobmer 15 0 -10");
        Assert.True(Active("Explosion(Clone)"));
        Assert.False(Active("CH FILE 2 Bobmer"));
        Do("wait 1.3");
        Assert.False(Active("LevelFailedPanel"));
        Do("wait 0.3");
        Assert.True(Active("LevelFailedPanel"));
    }

    [Fact]
    public void KillingOneRunnerMakesTheOtherRunToTheMeeting()
    {
        ToLevel(9);
        // While both runners live, Runner2 can walk out and back without a failure. After a head
        // shot on Runner1, the survivor is flagged, runs at animator speed 1.2, and fails the
        // level at (35, 0, 0).
        Do("move Runner2 35 0 0", "move Runner2 25 0 0");
        Assert.False(Active("LevelFailedPanel"));
        Do("aim Runner1Head", "click Shoot", "wait 5");
        SucideBomberManager survivor = Get<SucideBomberManager>("Runner2");
        Assert.True(survivor._b_imtheonlyoneleft);
        Assert.True(survivor.GetComponent<Animator>().GetBool("RunNow"));
        Assert.Equal(1.2f, survivor.GetComponent<Animator>().speed);
        Do("move Runner2 35 0 0");
        Assert.True(Active("LevelFailedPanel"));
    }

    [Fact]
    public void MeetingPointFailsOnExactlyTwoArrivals()
    {
        ToLevel(9);
        lvl9 meeting = Get<lvl9>("MeetingPoint");
        // Calls of 3 and then 1 must not fail the level. The MeetingPoint is fetched again after
        // the second ToLevel, so the earlier calls do not count toward the 1-and-1 pair, and that
        // pair does fail it.
        meeting.CheckIfBothReached(3);
        meeting.CheckIfBothReached(1);
        Assert.False(Active("LevelFailedPanel"));
        ToLevel(9);
        meeting = Get<lvl9>("MeetingPoint");
        meeting.CheckIfBothReached(1);
        Assert.False(Active("LevelFailedPanel"));
        meeting.CheckIfBothReached(1);
        Assert.True(Active("LevelFailedPanel"));
    }

    [Fact]
    public void WalkersFollowTheirWaypointsAndWrap()
    {
        ToLevel(1);
        WalkingAI walker = Get<WalkingAI>("Enemy1");
        Vector3 start = walker.transform.position;
        Do("wait 2");
        // After 2 s the walker has moved about 1 unit along z, about 0.5 units a second.
        Assert.Equal(1, walker.transform.position.z - start.z, 1);
        walker.currentIndex = 1;
        // The walker starts at index 1 and is moved onto (20, 0, -8), and its index must wrap back
        // to 0.
        Do("move Enemy1 20 0 -8");
        Assert.Equal(0, walker.currentIndex);

        // A waypoint advances a dealer once in half a second, and the route wraps.
        ToLevel(6);
        SucideBomberManager dealer = Get<SucideBomberManager>("Enemy1");
        Do("move Enemy1 25 0 20", "move Enemy1 35 0 20", "move Enemy1 35 0 25", "move Enemy1 35 0 30");
        Assert.Equal(1, dealer.currentIndex);
        // With no wait, the last two moves above leave the index at 1. With a 0.5 s wait between
        // them, the move to (35, 0, 30) counts and the index wraps to 0.
        Do("move Enemy1 35 0 25", "wait 0.5", "move Enemy1 35 0 30");
        Assert.Equal(0, dealer.currentIndex);
    }

    [Fact]
    public void PoliceAndShootersTakeTheirTurns()
    {
        // No OK is clicked here. Half a second after PlayLevel, Police1 shoots and Police2 does
        // not, and by 2 s Police4 has its turn.
        Fresh(() => playerUtilityStore.SetUnlockedLevelNo(5));
        Do("wait 4.2", "click Yes", "click Levels", "click PlayLevel", "wait 0.5");
        Assert.True(Get<Animator>("Police1").GetBool("policeShoot"));
        Assert.False(Get<Animator>("Police2").GetBool("policeShoot"));
        Do("wait 1.5");
        Assert.True(Get<Animator>("Police4").GetBool("policeShoot"));

        ToLevel(8);
        // In level 8, Enemy1 begins in gunplay and Enemy2 looks around. After 5.3 s the looking
        // around has passed to Enemy3, which is not yet in gunplay.
        Animator first = Get<Animator>("Enemy1"), second = Get<Animator>("Enemy2"), third = Get<Animator>("Enemy3");
        Assert.False(first.GetBool("sh_lookingAround"));
        Assert.True(second.GetBool("sh_lookingAround"));
        Assert.True(first.GetBool("sh_gunplay"));
        Do("wait 5.3");
        Assert.False(second.GetBool("sh_lookingAround"));
        Assert.True(third.GetBool("sh_lookingAround"));
        Assert.False(third.GetBool("sh_gunplay"));
    }

    [Fact]
    public void SceneryTurnsAndAnimates()
    {
        ToLevel(2);
        Assert.Equal(291.8f, Find("Civilian").transform.eulerAngles.y, 1);
        Assert.Equal(0, Find("Civilian").transform.eulerAngles.x, 1);
        float turn = Find("Windmill").transform.eulerAngles.y;
        Do("wait 0.1");
        // 8 degrees in 0.1 s is 80 degrees a second. The modulo keeps the expected yaw within 0 to
        // 360, the range the test takes eulerAngles to report.
        Assert.Equal((turn + 8) % 360, Find("Windmill").transform.eulerAngles.y, 1);
        Assert.Equal("Brief", Game._panelbrief.GetComponent<Animator>().CurrentState);

        EasyTween flash = Get<EasyTween>("ZoomHint");
        TweenPosition tween = Get<TweenPosition>("ShootHint");
        bool open = flash.IsOpen;
        // ZoomHint flips its open state within 1.7 s with a duration of 0.55 and flips back 0.2 s
        // later. ShootHint's tween stays off until one more second has passed.
        Do("wait 1.7");
        Assert.NotEqual(open, flash.IsOpen);
        Assert.Equal(0.55f, flash.Duration);
        Do("wait 0.2");
        Assert.Equal(open, flash.IsOpen);
        Assert.False(tween.enabled);
        Do("wait 1");
        Assert.True(tween.enabled);
    }

    [Fact]
    public void ADeadBodyWearsTheEnemysSkin()
    {
        ToLevel(2);
        Do("aim Enemy1Head", "click Shoot", "wait 5");
        // A head shot on Enemy1 must leave a DeadBody clone that shows skin B, hides skin A and
        // looks at itself.
        GameObject body = Find("DeadBody(Clone)");
        Assert.True(Active("DeadSkinB"));
        Assert.False(Active("DeadSkinA"));
        Assert.Same(body, body.GetComponent<AS_RagdollReplace>().LootAtObject);
    }
}
