/*
 * Each test plays one job through the Play base, starting from a fresh engine on golf_menu. It
 * drives the game with text commands (click, drag, hold, wait, key) and then checks the printed
 * screen, objects, the ball's Rigidbody and PlayerPrefs. ToHole starts a round and jumps to a hole
 * by scene index, and Tee skips the start screen and fly-over so the ball is ready to aim. Pairs
 * of waits bracket when each timed change happens.
 */
using System;
using System.IO;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One test a job of shared/JOBS.md, played from the start as the player would.
public class JobTests : Play
{
    [Fact]
    public void Job01_OpenMenu()
    {
        // A fresh engine starts signed in as the current OS user with no saved scores, so both
        // scores read 0.
        Assert.True(Shows("SignIn: Sign Out  Player: " + Environment.UserName + "  BestScore: 0  LastScore: 0"));
        Assert.Single(Game.panels, p => p.activeInHierarchy);
        Assert.True(Chartboost.hasRewardedVideo(CBLocation.MainMenu));
        Do("click RequestBanner");
        Assert.Contains("AdMob banner shown", Printed);

        // The scene is reloaded and given a zero wait so that the menu shows the scores just
        // saved.
        PlayerPrefs.SetInt("bestScore", 58);
        PlayerPrefs.SetInt("lastScore", 61);
        SceneManager.LoadScene("golf_menu");
        Do("wait 0");
        Assert.True(Shows("BestScore: 58  LastScore: 61"));
    }

    [Fact]
    public void Job02_PanelsAndExit()
    {
        Game.Run(new StringReader("click Btn_About\nclick Btn_MainMenu\nclick Btn_Stats\nclick Btn_MainMenu\nclick Btn_Exit\nclick Btn_About\n"));
        // Splitting on the scene header gives the text before the first header plus one piece per
        // header, so six pieces means five menu screens, in printed order.
        string[] screens = Printed.Split("== golf_menu");
        Assert.Equal(6, screens.Length);
        Assert.Contains("[About]", screens[2]);
        Assert.Contains("[Stats]", screens[4]);
        // The stats screen replaces the main menu rather than showing over it.
        Assert.DoesNotContain("[MainMenu]", screens[4]);
        Assert.Contains("[MainMenu]", screens[5]);
    }

    [Fact]
    public void Job03_SignInAndOut()
    {
        Do("click signInBtn");
        // The game starts signed in, so the first click signs out and the second signs back in.
        Assert.True(Shows("SignIn: Sign In  Player: Not Signed In"));
        Do("click signInBtn");
        Assert.True(Shows("SignIn: Sign out  Player: " + Environment.UserName));
    }

    [Fact]
    public void Job04_LeaderboardsAndAchievements()
    {
        // With one earlier ace saved, the ace on hole 18 makes the aces board 2. ToHole loads hole
        // 18 directly, so the round is that one stroke, which gives low score 1, one round under
        // par and no birdies.
        PlayerPrefs.SetInt("HoleInOnes", 1);
        ToHole(18);
        Tee();
        Do("hold 1.75", "wait 5", "click gameOver", "click Btn_Leaderboards", "click Btn_Achievements");
        Assert.Contains("Play Games leaderboards: LEADERBOARD_ACES_ID 2, LEADERBOARD_LOW_SCORES_ID 1, LEADERBOARD_BIRDIES_ID 0, LEADERBOARD_ROUNDS_UNDER_PAR_ID 1", Printed);
        Assert.Contains("Play Games achievements: ACHIEVEMENT_FIRST_HOLE_IN_ONE_ID", Printed);
    }

    [Fact]
    public void Job05_StatsPanel()
    {
        string[] keys = { "HoleInOnes", "Eagles", "Birdies", "Pars", "Bogeys", "Double Bogeys", "Triple Bogeys", "Quadruple Bogeys", " Max Strokes" };
        // Each key gets its position plus one, so each shown count names its key, from HoleInOnes
        // 1 to Max Strokes 9. Keys with spaces show without them.
        for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], i + 1);
        Do("click Btn_Stats");
        Assert.True(Shows("[Stats] HoleInOnes: 1  Eagles: 2  Birdies: 3  Pars: 4  Bogeys: 5  DoubleBogeys: 6  TripleBogeys: 7  QuadrupleBogeys: 8  MaxStrokes: 9"));
    }

    [Fact]
    public void Job06_Play()
    {
        Do("click Btn_Play");
        Assert.StartsWith("== Hole01", Game.Screen());
        Assert.Contains("Chartboost interstitial at MainMenu shown", Printed);
    }

    [Fact]
    public void Job07_HoleStartAndFlyOver()
    {
        ToHole(1);
        Assert.True(Shows("[StartScreen]") && Shows("[GameScreen] Hole: 1  Par: 3"));
        Assert.Equal("1", Find<UnityEngine.UI.Text>("Hole").text);
        Do("click Btn_play");
        Assert.True(Shows("[FlyOver]") && !Shows("[StartScreen]") && !Shows("[GameScreen]"));
        // The switch to aiming comes between 0.4 and 0.5 s after the fly-over reports complete.
        Do("click animationComplete", "wait 0.4");
        Assert.False(Aiming);
        Do("wait 0.1");
        Assert.True(Aiming && !Shows("[FlyOver]"));
        Assert.Equal(0, Game.ball.eulerAngles.y);

        // Game.Start resets the engine, so skipping the fly-over is checked on a clean hole 1.
        Game.Start();
        ToHole(1);
        Do("click Btn_play", "click Btn_stopFlyover");
        Assert.True(Aiming && !Shows("[FlyOver]"));
    }

    [Fact]
    public void Job08_Aim()
    {
        ToHole(1);
        Tee();
        // A drag of 100 turns the ball to 20 degrees and the aim camera to 2.2, checked to three
        // decimals.
        Do("drag 100");
        Assert.Equal(20, Game.ball.eulerAngles.y, 3);
        Assert.Equal(2.2, Find<Camera>("AimCamera").transform.eulerAngles.y, 3);
    }

    [Fact]
    public void Job09_Shoot()
    {
        ToHole(1);
        Tee();
        // A hold of 0.875 s is half the 1.75 s hold that holes out. It counts one stroke, launches
        // the ball at 18.5 to 19.2 along the aim and swaps to the roll camera.
        Do("drag 100", "hold 0.875");
        Assert.Equal(1, Game.scorecard.scoreThisHole);
        Assert.Equal(20, Find<Camera>("RollCamera").transform.eulerAngles.y, 3);
        Assert.InRange(Ball.velocity.magnitude, 18.5f, 19.2f);
        Assert.True(Active("RollCamera") && !Active("AimCamera") && !Active("AimingArrows"));

        Game.Start();
        ToHole(1);
        // A plain click with no hold gives a much weaker shot.
        Do("click Btn_shoot");
        Assert.InRange(Ball.velocity.z, 8.5f, 8.8f);
        Assert.True(Find<Camera>("RollCamera").enabled && !Find<Camera>("AimCamera").enabled);
    }

    [Fact]
    public void Job10_RollAndStop()
    {
        ToHole(1);
        Tee();
        // At 3 s the ball still rolls. By 4.5 s it has stopped 17 to 20 units down the hole, with
        // drag reset to 1.
        Do("hold 0.875", "wait 3");
        Assert.False(Ball.isKinematic);
        Do("wait 1.5");
        Assert.True(Aiming);
        Assert.InRange(Game.ball.position.z, 17, 20);
        Assert.Equal(1, Ball.drag);
    }

    [Fact]
    public void Job11_Water()
    {
        ToHole(1);
        Tee();
        // A drag of 225 aims into the water on hole 1. The splash freezes the ball within 1 s, and
        // 2 s later the mulligan menu replaces the water screen.
        Do("drag 225", "hold 0.875", "wait 1");
        Assert.Contains("sound: splash", Printed);
        Assert.True(Shows("[InTheWater]") && Ball.isKinematic);
        Do("wait 2");
        Assert.True(Shows("[MulliganMenu]") && !Shows("[InTheWater]"));
        // The mulligan plays a rewarded video and takes back the stroke, leaving 0. A second later
        // the ball is back at the origin, facing yaw 0.
        Do("click Btn_takeMulligan");
        Assert.Contains("Chartboost rewarded video at MainMenu shown", Printed);
        Assert.Equal(0, Game.scorecard.scoreThisHole);
        Do("wait 1");
        Assert.Equal(0, Game.ball.position.magnitude);
        Assert.Equal(0, Game.ball.eulerAngles.y);
        Assert.True(Aiming);
    }

    [Fact]
    public void Job12_HoleOut()
    {
        ToHole(1);
        Tee();
        // A full hold on par 3 hole 1 drops in by 1.6 s. The round already counts one stroke and
        // one ace.
        Do("hold 1.75", "wait 1.6");
        Assert.Contains("sound: inTheCup\nAdMob banner shown at Top\n", Printed);
        Assert.True(Active("Sparks"));
        Assert.Equal((1, 1), (Scorecard.scoreThisRound, Scorecard.acesThisRound));
        Assert.False(Shows("[InTheHole]"));
        // The hole-in-one screen and sound come between 1.6 and 2.1 s, and the scoreboard follows
        // within 3 s more.
        Do("wait 0.5");
        Assert.True(Shows("[InTheHole]"));
        Assert.EndsWith("sound: holeInOne\n", Printed);
        Do("wait 3");
        Assert.True(Shows("[Scoreboard]") && !Shows("[InTheHole]"));
    }

    [Fact]
    public void Job13_Pause()
    {
        ToHole(1);
        Tee();
        // Pausing turns the play buttons off and stops time.
        Do("key Escape");
        Assert.True(Shows("[PauseMenu]") && Shows("(ShootBall off)  (Btn_Pause off)  (Btn_takeMax off)"));
        Assert.Equal(0, Time.timeScale);
        Do("click Btn_audio");
        Assert.True(Shows("music muted"));
        // Each audio click toggles the music between muted and 0.8, so two clicks restore it.
        Do("click Btn_audio", "click Btn_resume");
        Assert.True(Shows("music 0.8"));
        Assert.True(!Shows("[PauseMenu]") && Shows("(ShootBall)  (Btn_Pause)  (Btn_takeMax)"));
        Assert.Equal(1, Time.timeScale);
        Do("key Space");
        Assert.True(Shows("[PauseMenu]"));
        Do("click Btn_resume");

        // Leaving to the menu from pause puts the time scale back to 1.
        Do("click Btn_Pause", "click Btn_mainMenu");
        Assert.StartsWith("== golf_menu", Game.Screen());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Job14_MaxStrokes()
    {
        ToHole(9);
        Tee();
        // Taking max strokes on hole 9 sets the hole to 10 and adds one to the saved " Max
        // Strokes" count.
        Do("click Btn_Pause", "click Btn_takeMax");
        Assert.True(Shows("Result:  Take Max Strokes") && Shows("Strokes: 10"));
        Assert.Equal(10, Scorecard.scoreThisRound);
        Assert.Equal(1, PlayerPrefs.GetInt(" Max Strokes"));
        // The scoreboard is not yet shown at 2.9 s but is shown at 3.0 s.
        Do("wait 2.9");
        Assert.False(Shows("[Scoreboard]"));
        Do("wait 0.1");
        Assert.True(Shows("[Scoreboard]"));
        Do("click Btn_nextScene");
        Assert.StartsWith("== Hole10", Game.Screen());
        Assert.Contains("Chartboost interstitial at HomeScreen shown", Printed);
    }

    [Fact]
    public void Job15_NextHole()
    {
        ToHole(9);
        Tee();
        Do("hold 1.75", "wait 5", "click Btn_nextScene");
        Assert.StartsWith("== Hole10", Game.Screen());
        // The banner shown on holing out is removed before the next hole's interstitial.
        Assert.Contains("AdMob banner removed\nChartboost interstitial at HomeScreen shown", Printed);
    }

    [Fact]
    public void Job16_GameOver()
    {
        ToHole(18);
        Tee();
        Do("hold 1.75", "wait 5", "click gameOver");
        // One ace on hole 18 makes the round 1, so last and best become 1, and one under-par
        // round, one completed round and one ace are saved.
        Assert.Equal((1, 1, 1, 1, 1), (PlayerPrefs.GetInt("lastScore"), PlayerPrefs.GetInt("bestScore"), PlayerPrefs.GetInt("RoundsUnderPar"),
            PlayerPrefs.GetInt("CompletedRounds"), PlayerPrefs.GetInt("HoleInOnes")));
        Assert.Contains("Chartboost interstitial at HomeScreen shown\nAdMob banner removed", Printed);
        Assert.True(Shows("BestScore: 1  LastScore: 1"));
        Do("click Btn_Stats");
        Assert.True(Shows("HoleInOnes: 1"));

        ToHole(18);
        Do("click Btn_takeMax", "wait 3", "click gameOver");
        Assert.StartsWith("== golf_menu", Game.Screen());
        // A second round of 10 replaces the last score but leaves the best at 1.
        Assert.Equal((10, 1), (PlayerPrefs.GetInt("lastScore"), PlayerPrefs.GetInt("bestScore")));
    }

    [Fact]
    public void Job17_AudioVolume()
    {
        ToHole(1);
        Assert.True(Shows("music 0.8"));
        PlayerPrefs.SetFloat("AudioVolume", 0.5f);
        Do("click updateVolume");
        // 0.4 is the default 0.8 times the 0.5 saved.
        Assert.True(Shows("music 0.4"));
    }
}
