using GooglePlayGames;
using UnityEngine;
using Xunit;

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
        Application.isEditor = false;
        Random.seed = 1;
        Levels.Start(false);
    }

    [Fact]
    public void TitleStartSignsInAndLoadsTheGame()
    {
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Object.FindObjectOfType<startButton>().startGame();
        Levels.Run(1);
        Assert.Equal("scene", Application.loadedLevelName);
        Assert.True(Social.localUser.authenticated);
    }
}
