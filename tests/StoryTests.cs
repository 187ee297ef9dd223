/*
 * Checks the story flow from scene to scene by starting a scene with Play.Begin, driving it with
 * frames, key presses or trigger entries, and then reading Engine.scene or the shown text. The
 * start button leads to the first cutscene, and each cutscene advances on "a" but not on space.
 * The credits turn their pages on space and return to the menu. Each level loads its next scene
 * only when the monk touches the exit. One tagged music object survives scene loads.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
    [Fact]
    public void StartOpensTheFirstCutscene()
    {
        Play.Begin("Levels/StartMenu");
        Play.Find("menu").GetComponent<MenuUI>().startPress();
        // The scene is checked only after a Frame call, so the load started by startPress is
        // expected to land by then.
        Play.Frame();
        Assert.Equal("cutscenes/Cutscene1", Engine.scene);
    }

    [Theory]
    [InlineData("cutscenes/Cutscene1", "Once, in Tibet", "Levels/testSceneLv1")]
    [InlineData("cutscenes/Cutscene2", "This statue", "Levels/testSceneLv4")]
    [InlineData("cutscenes/Cutscene3", "At the very heart", "cutscenes/Credits")]
    public void CutsceneShowsItsPageAndMovesOnWithAOnly(string scene, string page, string next)
    {
        Play.Begin(scene);
        Assert.StartsWith(page, Play.Text());
        // Space comes first to prove it leaves the cutscene in place.
        Play.Frame("space");
        Assert.Equal(scene, Engine.scene);
        Play.Frame("a");
        Assert.Equal(next, Engine.scene);
    }

    [Fact]
    public void CreditsTurnFourPagesWithSpaceOnlyThenGoBackToTheMenu()
    {
        Play.Begin("cutscenes/Credits");
        Assert.StartsWith("Journey to the East", Play.Text());
        Play.Frame("a");
        // The empty frame gives an "a" press time to act before the page is checked again.
        Play.Frame();
        Assert.StartsWith("Journey to the East", Play.Text());
        Play.Frame("space");
        Play.Frame();
        Assert.Contains("Alex Reed", Play.Text());
        // Space at 38 shows page two, here page three, next page four; the fifth space at 44
        // leaves.
        Play.Frame("space");
        Play.Frame("space");
        Assert.Equal("cutscenes/Credits", Engine.scene);
        Play.Frame("space");
        Assert.Equal("Levels/StartMenu", Engine.scene);
    }

    [Theory]
    [InlineData(1, "Levels/testSceneLv2")]
    [InlineData(2, "Levels/testSceneLv3")]
    [InlineData(3, "cutscenes/Cutscene2")]
    [InlineData(4, "Levels/testSceneLv5")]
    [InlineData(5, "Levels/testSceneLv6")]
    [InlineData(6, "Levels/testSceneLv7")]
    [InlineData(7, "cutscenes/Cutscene3")]
    public void OnlyTheMonkReachingTheExitLoadsTheNextScene(int level, string next)
    {
        // Levels 3 and 7 lead to cutscenes; every other level n leads to level n+1.
        string scene = "Levels/testSceneLv" + level;
        Play.Begin(scene);
        // The statue touching the exit must not load anything.
        Play.Enter("statue", "exit");
        Assert.Equal(scene, Engine.scene);
        Play.Enter("monk", "exit");
        Assert.Equal(next, Engine.scene);
    }

    [Fact]
    public void MusicIsMadeOnceAndLivesThroughSceneLoads()
    {
        Play.Begin("Levels/StartMenu");
        // Assert.Single fails on zero or several tagged objects and returns the one found.
        GameObject music = Assert.Single(GameObject.FindGameObjectsWithTag("GameController"));
        Play.Find("menu").GetComponent<MenuUI>().startPress();
        Play.Frame();
        Play.Frame();
        Assert.Equal("cutscenes/Cutscene1", Engine.scene);
        // Assert.Same needs the very same instance, so a copy made by the new scene fails here.
        Assert.Same(music, Assert.Single(GameObject.FindGameObjectsWithTag("GameController")));
    }
}
