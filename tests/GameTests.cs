/*
 * Drives the game as the program does: Levels.Start loads the menu, Levels.Run advances whole
 * frames of 1/50 s, Input.SetKey and SetTouches hold input across them, and UI methods are called
 * directly on scripts found with FindObjectOfType. The game keeps its state in static fields, so
 * the tests run one at a time and the constructor resets that state before each. Drop places
 * prefab copies at chosen points so that the box overlap rules give a contact in a known frame.
 * Printed captures what the stubs print in place of a browser or leaderboard screen. Frame counts
 * stand for times: 50 frames are one second.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program afresh: the static game state reset, Random seeded, level 0 loaded as the program loads it.
public class GameTests
{
    public GameTests()
    {
        GameStop.dead = false;
        global.score = 0;
        global.numArrow = 0;
        arrowSpawn.interval = 1;
        PlayerPrefs.SetInt("high score", 0);
        Social.Active = null;
        // Resetting the private singleton lets the next Activate build a new platform from the
        // factory instead of reusing the last test's.
        typeof(PlayGamesPlatform).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Application.isEditor = false;
        // A fixed seed makes Random.Range give the same numbers each run.
        Random.seed = 1;
        Levels.Start(false);
    }

    static T Find<T>() where T : Component
    {
        return Object.FindObjectOfType<T>();
    }

    // The title's start button, and the game level's first frame.
    static void Play()
    {
        // startGame runs outside a frame, and levels load only at a frame's end, so after Play the
        // scene is built but none of its behaviours has run Start.
        Find<startButton>().startGame();
        Levels.Run(1);
    }

    static GameObject Drop(GameObject prefab, float x, float y)
    {
        return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), new Quaternion());
    }

    /// <summary>
    /// Console.Out is restored in finally, so a throwing act leaves later output uncaptured.
    /// </summary>
    static string Printed(Action act)
    {
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    [Fact]
    public void TitleStartSignsInAndLoadsTheGame()
    {
        // Social.Active was cleared in the constructor, so this platform was activated during
        // level 0's first frame.
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Play();
        Assert.Equal("scene", Application.loadedLevelName);
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void TitleHelpLoadsTheGuideWhoseStartStartsTheGame()
    {
        Find<startButton>().restart();
        Levels.Run(1);
        Assert.Equal("guide", Application.loadedLevelName);
        Play();
        Assert.Equal("scene", Application.loadedLevelName);
    }

    [Fact]
    public void ArrowKeysMoveTheShield()
    {
        Play();
        var shield = Find<player>().transform;
        Input.SetKey(KeyCode.RightArrow, true);
        Levels.Run(10);
        Input.SetKey(KeyCode.RightArrow, false);
        var right = shield.position.x;
        Assert.True(right > 0);
        Input.SetKey(KeyCode.LeftArrow, true);
        Levels.Run(30);
        Input.SetKey(KeyCode.LeftArrow, false);
        Assert.True(shield.position.x < right);
    }

    [Fact]
    public void AndroidTouchMovesTheShieldUntilTheRightTower()
    {
        Levels.Start(true);
        Play();
        var shield = Find<player>().transform;
        Input.SetTouches(new Vector2(400, 400));
        // Fifty frames are one second; the shield's box first meets the right tower's once its
        // center passes x 1.0.
        Levels.Run(50);
        var stopped = shield.position.x;
        Assert.True(stopped > 0.9f);
        Levels.Run(10);
        Input.SetTouches();
        Assert.Equal(stopped, shield.position.x);
    }

    [Fact]
    public void ArrowsFallFromYSixEveryIntervalFasterAfterTenArrows()
    {
        Play();
        // 45 frames are 0.9 s, short of the interval of 1 set in the constructor.
        Levels.Run(45);
        Assert.Empty(Object.FindObjectsOfType<arrow>());
        global.numArrow = 10;
        Levels.Run(6);
        var fallen = Object.FindObjectsOfType<arrow>().Select(a => a.transform).Concat(Object.FindObjectsOfType<rockScript>().Select(r => r.transform));
        // Either an arrow or a rock is accepted. A y from 5.99 to 6 allows at most one physics
        // step since the copy was made: one step from rest drops 9.81 × 0.02 × 0.02 ≈ 0.004, and
        // two drop ≈ 0.012.
        Assert.InRange(Assert.Single(fallen).position.y, 5.99f, 6);
        Assert.Equal(11, global.numArrow);
        Levels.Run(1);
        Assert.Equal(0.75f, arrowSpawn.interval);
        // A restart starts again at the slow rate.
        GameStop.escape();
        Assert.Equal(1, arrowSpawn.interval);
    }

    [Fact]
    public void KnightsSpawnWalkInwardAndLeave()
    {
        Play();
        Levels.Run(101);
        var knights = Object.FindObjectsOfType<KnightScript>().OrderBy(k => k.transform.position.x).ToArray();
        // Exactly one knight per spawner, still at its spawner's x.
        Assert.Equal(new[] { -2.3f, 2.3f }, knights.Select(k => k.transform.position.x));
        Levels.Run(25);
        Assert.True(knights[0].transform.position.x > -2.3f);
        Assert.True(knights[1].transform.position.x < 2.3f);
        // Each knight is moved past the far side of the other spawner.
        knights[0].transform.position = new Vector3(2.6f, -3.3f, 0);
        knights[1].transform.position = new Vector3(-2.5f, -3.3f, 0);
        Levels.Run(1);
        Assert.DoesNotContain(knights[0], Object.FindObjectsOfType<KnightScript>());
        Assert.DoesNotContain(knights[1], Object.FindObjectsOfType<KnightScript>());
    }

    [Fact]
    public void ArrowContactsScoreHideAndKill()
    {
        Play();
        var prefab = Find<arrowSpawn>().arrow;
        // Arrow bottom −1.75, shield top −1.9: after k steps it has fallen 0.004 × k(k+1)/2, so it
        // first overlaps in step 9 (0.177 > 0.15).
        var caught = Drop(prefab, 0, -1.5f);
        Levels.Run(10);
        Assert.Equal(1, global.score);
        Assert.Equal(0, caught.transform.localScale.x);

        // Bottom −3.65 over the floor's top −3.7: contact in step 5 (0.004 × 15 = 0.059 > 0.05).
        var grounded = Drop(prefab, -1.2f, -3.4f);
        Levels.Run(10);
        Assert.Equal(0, grounded.transform.localScale.x);
        Assert.Equal(1, global.score);

        var knight = Drop(Find<soldierSpawn>().knight1, -1, -3.3f).GetComponent<KnightScript>();
        // This arrow's box, y −3.25 to −2.75, already overlaps the knight's, y −3.7 to −2.9, so
        // the first frame's physics reports the contact.
        var deadly = Drop(prefab, -1, -3).GetComponent<arrow>();
        Levels.Run(2);
        Assert.True(GameStop.dead);
        Assert.True(knight.animator.GetBool("dead"));
        Assert.True(knight.sound.isPlaying);
        // Its second contact, with the floor, destroys it.
        Levels.Run(20);
        Assert.DoesNotContain(deadly, Object.FindObjectsOfType<arrow>());

        // Once dead, the shield scores nothing.
        Drop(prefab, 0, -1.5f);
        Levels.Run(10);
        Assert.Equal(1, global.score);
    }

    [Fact]
    public void ScoreAboveTheHighScoreIsSavedAndShown()
    {
        PlayerPrefs.SetInt("high score", 3);
        Play();
        global.score = 2;
        Levels.Run(1);
        Assert.Equal(3, PlayerPrefs.GetInt("high score"));
        global.score = 5;
        Levels.Run(1);
        Assert.Equal(5, PlayerPrefs.GetInt("high score"));
        Assert.Equal("Highscore: 5", Find<highScoreScreen>().txt.text);
        Assert.Equal("5", Find<scoreDisplay>().txt.text);
    }

    [Fact]
    public void GameOverStopsSpawningShowsTheBoardAndRestartsAfterTwoSeconds()
    {
        Play();
        GameStop.dead = true;
        global.score = 4;
        // 90 frames are 1.8 s after death.
        Levels.Run(90);
        Assert.Empty(Object.FindObjectsOfType<arrow>());
        Assert.Empty(Object.FindObjectsOfType<rockScript>());
        var board = Find<scoreScreen>();
        Assert.InRange(board.transform.position.y, board.yPos - 0.2f, board.yPos);
        Assert.True(Find<shareButton>().transform.localScale.x >= 1.61f);
        // The first press, at 1.8 s, is expected to do nothing; the one after 21 more frames, past
        // 2.2 s, restarts.
        Find<GameStop>().test();
        Levels.Run(1);
        Assert.True(GameStop.dead);
        Levels.Run(20);
        Find<GameStop>().test();
        Levels.Run(1);
        Assert.False(GameStop.dead);
        Assert.Equal(0, global.score);
        // Back at y 5, where Levels.Build placed the board.
        Assert.Equal(5, Find<scoreScreen>().transform.position.y);
    }

    [Fact]
    public void EscapeAndTheRestartButtonRestart()
    {
        Play();
        GameStop.dead = true;
        global.score = 4;
        Input.SetKey(KeyCode.Escape, true);
        Levels.Run(1);
        Input.SetKey(KeyCode.Escape, false);
        Assert.False(GameStop.dead);
        Assert.Equal(0, global.score);

        // restartBtn's button restarts only once dead.
        global.score = 4;
        // With Screen.height 800 the touch lands at GUI y 700; the game is not over yet, so
        // nothing restarts.
        Input.SetTouches(new Vector2(100, 100));
        Levels.Run(1);
        Assert.Equal(4, global.score);
        GameStop.dead = true;
        Levels.Run(1);
        Input.SetTouches();
        Assert.False(GameStop.dead);
        Assert.Equal(0, global.score);

        // On a landscape screen too.
        Screen.width = 800;
        Screen.height = 480;
        GameStop.dead = true;
        Input.SetTouches(new Vector2(100, 100));
        Levels.Run(1);
        Input.SetTouches();
        Assert.False(GameStop.dead);

        // The Android build's restart area lies at the foot of the screen; restartBtn is taken out of the way.
        Levels.Start(true);
        Play();
        // Destroy only queues the object; the Run(1) below takes it out at that frame's end.
        // Levels.Start above set the screen back to 480×800.
        Object.Destroy(Find<restartBtn>().gameObject);
        Levels.Run(1);
        GameStop.dead = true;
        // GUI y 800 − 80 = 720, near the foot of the screen.
        Input.SetTouches(new Vector2(150, 80));
        Levels.Run(1);
        Input.SetTouches();
        Assert.False(GameStop.dead);
    }

    [Fact]
    public void ShareOpensTheEscapedTweetOnceDead()
    {
        Play();
        global.score = 7;
        Levels.Run(1);
        Assert.DoesNotContain("open", Printed(() => Find<shareButton>().twitterShare()));
        GameStop.dead = true;
        var opened = Printed(() => Find<shareButton>().twitterShare());
        Assert.Contains("open http://twitter.com/intent/tweet?text=I+just+scored+7+on+", opened);
        Assert.Contains("&lang=en", opened);
    }

    [Fact]
    public void GameLevelSignsInAndItsLeaderboardShowsTheReportedHighScore()
    {
        // escape asks for index 1 outside a frame: the first frame loads scene at its end, and the
        // second runs its Start methods.
        GameStop.escape();
        Levels.Run(2);
        Assert.True(Social.localUser.authenticated);
        global.score = 9;
        Levels.Run(1);
        Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: best 9", Printed(() => Find<leaderboards>().showLeaderboard()));
    }

    [Fact]
    public void FactoryGivesTheDummyClientInTheEditorOnly()
    {
        Application.isEditor = true;
        Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
        Application.isEditor = false;
        Assert.IsType<AndroidClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
    }

    [Fact]
    public void CloudsWrapAndParticlesDrawOnTheExplosionsLayer()
    {
        Play();
        var cloud = Find<cloud>().transform;
        var x = cloud.position.x;
        Levels.Run(1);
        Assert.True(cloud.position.x > x);
        // Past x 8.1, one frame is expected to put the cloud back at x −5.
        cloud.position = new Vector3(8.1f, 3, 0);
        Levels.Run(1);
        Assert.Equal(-5, cloud.position.x);
        // A copy of the arrow's shared particles prefab, live so its behaviour runs.
        var particles = Drop(Find<arrowSpawn>().arrow.GetComponent<arrow>().particles, 0, 0);
        Levels.Run(1);
        Assert.Equal("explosions", particles.GetComponent<Renderer>().sortingLayerName);
    }
}
