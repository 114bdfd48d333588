/*
 * Checks the rules beneath the jobs: when a rolling ball is stopped, how the power bar drains past
 * full, what declining or lacking a mulligan does, which result sound each score to par plays, and
 * how scores are saved.
 */
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class RuleTests : Play
{
    [Fact]
    public void BallThatKeepsRollingIsStoppedAfterTheSlowDownTime()
    {
        ToHole(1);
        Tee();
        // With zero drag the ball would keep rolling, so the stop between 5 and 5.5 s comes from
        // the time limit, which restores drag to 1.
        Ball.drag = 0;
        Do("drag -450", "hold 0.875", "wait 5");
        Assert.False(Ball.isKinematic);
        Do("wait 0.5");
        Assert.True(Ball.isKinematic);
        Assert.Equal(1, Ball.drag);
    }

    [Fact]
    public void PowerBarDrainsPastFull()
    {
        ToHole(1);
        Tee();
        Game.shootButton.held = true;
        // At 1.73 s the bar is nearly full at 200, and 0.75 s later it has drained to 110 to 118.
        Do("wait 1.73");
        Assert.InRange(Game.shootButton.barFill.sizeDelta.y, 198, 200);
        Do("wait 0.75");
        Assert.InRange(Game.shootButton.barFill.sizeDelta.y, 110, 118);
    }

    [Fact]
    public void DecliningTheMulliganCostsAStroke()
    {
        ToHole(1);
        Tee();
        Do("drag 225", "hold 0.875", "wait 3", "click Btn_noMulligan");
        // Declining adds a penalty stroke to the shot, making 2.
        Assert.Equal(2, Game.scorecard.scoreThisHole);
        Assert.False(Shows("[MulliganMenu]"));
        Do("wait 1");
        Assert.Equal(0, Game.ball.position.magnitude);
        Assert.DoesNotContain("rewarded video at MainMenu shown", Printed);
    }

    [Fact]
    public void WithoutARewardedVideoTheBallComesBackAtOnce()
    {
        ToHole(1);
        Tee();
        Do("drag 225", "hold 0.875", "wait 3", "click Btn_takeMulligan", "wait 1.6");
        // After the first mulligan, the second splash brings the ball back within 1 s with no
        // menu. Only that shot counts, so the hole is at 1.
        Do("drag 225", "hold 0.875", "wait 1");
        Assert.True(Shows("[InTheWater]"));
        Do("wait 1");
        Assert.Equal(0, Game.ball.position.magnitude);
        Assert.False(Shows("[MulliganMenu]") || Shows("[InTheWater]"));
        Assert.Equal(1, Game.scorecard.scoreThisHole);
    }

    [Theory]
    [InlineData(1, 0, "holeInOne")]   // an ace on a par 3 is -2, but plays no eagle sound
    [InlineData(2, 1, "eagle")]
    [InlineData(1, 3, "bogey")]
    [InlineData(1, 7, "inTheCup")]    // past +4 there is no result sound
    public void ResultSoundFollowsTheScoreToPar(int hole, int strokesBefore, string sound)
    {
        ToHole(hole);
        Tee();
        // The shot adds one stroke: 1+1 on par 4 hole 2 is an eagle, 3+1 on par 3 hole 1 a bogey,
        // and 7+1 there is +5.
        Game.scorecard.scoreThisHole = strokesBefore;
        Do("hold 1.75", "wait 3");
        Assert.EndsWith("sound: inTheCup\nAdMob banner shown at Top\n" + (sound == "inTheCup" ? "" : "sound: " + sound + "\n"), Printed);
    }

    [Fact]
    public void BestScoreIsKeptOnlyWhenLowerAndARoundOf66OrLessIsUnderPar()
    {
        ToHole(18);
        GameOver gameOver = Find<GameOver>("GameManager");
        PlayerPrefs.SetInt("bestScore", 60);
        int[] rounds = { 67, 66, 55 };
        int[][] saved = { new[] { 67, 60, 0 }, new[] { 66, 60, 1 }, new[] { 55, 55, 2 } };
        for (int i = 0; i < rounds.Length; i++)
        {
            // Against a saved best of 60, 67 is stored only as last, 66 counts as under par, and
            // 55 becomes best.
            Scorecard.scoreThisRound = rounds[i];
            gameOver.setPlayerPrefs();
            Assert.Equal(saved[i], new[] { PlayerPrefs.GetInt("lastScore"), PlayerPrefs.GetInt("bestScore"), PlayerPrefs.GetInt("RoundsUnderPar") });
        }
    }
}
