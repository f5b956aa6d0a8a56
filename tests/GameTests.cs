/*
 * Checks the menus, input, pipes and scoring by driving the stub engine the way Program does: it
 * loads a scene, sends messages to the first matching component, steps frames and reads fields.
 * xUnit builds a new GameTests for each test, so every test starts in level1 after one half-second
 * frame in which each object's Start has run. Engine, Time and Screen are static, so values such
 * as Engine.time and Time.timeScale carry over between tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests()
    {
        Engine.scenes = scenes;
        SceneManager.LoadScene("level1");
        Engine.Frame(0.5f);
    }

    [Theory]
    [InlineData("Play1Game", "level1")]
    [InlineData("Play2Game", "level2")]
    [InlineData("Play3Game", "level3")]
    public void MenusLoadTheLevels(string button, string level)
    {
        // Index 0 is the menu scene.
        SceneManager.LoadScene(0);
        Send<exitmenu>("PlayGame");
        Send<mainmenu>(button);
        Assert.Equal(level, Engine.scene);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void EachMenuQuits(int menu)
    {
        // The flag is static, so an earlier test may have left it set.
        Engine.quit = false;
        SceneManager.LoadScene(menu);
        // Objects[0] is the first object that the fill creates: the exitmenu object in menu, the
        // mainmenu object in game.
        Engine.objects[0].SendMessage("QuitGame");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ToggleSetsFullscreen()
    {
        SceneManager.LoadScene(0);
        Send<fullscreen>("Fullscene", true);
        Assert.True(Screen.fullScreen);
        Send<fullscreen>("Fullscene", false);
        Assert.False(Screen.fullScreen);
    }

    [Theory]
    [InlineData("level1", 0, "mouse 0")]
    [InlineData("level3", 0, "space")]
    [InlineData("level3", 1, "w")]
    public void PlayerFlapsOnItsInputOnly(string level, int player, string input)
    {
        SceneManager.LoadScene(level);
        // The inner Player call runs first, so in level3 flycar is index 0 and flycar1 is index 1.
        Rigidbody2D body = All<Rigidbody2D>()[player];
        body.velocity = Vector2.up * -3f;
        // The key "x" shows that another key leaves the falling velocity alone.
        Engine.Frame(0.1f, "x");
        Assert.Equal(-3f, body.velocity.y);
        Engine.Frame(0.1f, input);
        Assert.Equal(5f, body.velocity.y);
    }

    [Fact]
    public void SpawnerMakesPipesThatMoveLeftAndGo()
    {
        Engine.Frame(1f);
        Transform first = Assert.Single(All<move>()).transform;
        // The expected -2 is Level's pipe speed of 2 times this 1 s frame.
        Assert.Equal(-2f, first.position.x);
        Assert.InRange(first.position.y, -1f, 1f);
        Engine.Frame(0.5f);
        GameObject second = All<move>()[1].gameObject;
        // Frame removes expired objects before Start and Update, so the pipe must outlast 14.5 s
        // and be gone after 15 s.
        Engine.Frame(14.5f);
        Assert.Contains(second, Engine.objects);
        Engine.Frame(0.5f);
        Assert.DoesNotContain(second, Engine.objects);
    }

    [Fact]
    public void GapsScoreUntilACrashFreezesTheGameAndReplayResetsIt()
    {
        Send<AddScore>("OnTriggerEnter2D");
        Send<AddScore>("OnTriggerEnter2D");
        Engine.Frame(0.5f);
        Assert.Equal("2", All<Text>()[0].text);
        Send<flybird>("OnCollisionEnter2D");
        Assert.True(All<GameManager>()[0].gameOverCanvas.activeSelf);
        Engine.Frame(5f);
        Engine.Frame(5f);
        // Two long frames after the crash leave still only one pipe.
        Assert.Single(All<move>());
        Send<GameManager>("Replay");
        Assert.Equal("menu", Engine.scene);
        // Replay lands on menu, so level1 is reloaded to check a fresh score, a hidden canvas and
        // a Time.timeScale of 1, which otherwise would survive into later tests.
        SceneManager.LoadScene("level1");
        Engine.Frame(0.5f);
        Assert.Equal("0", All<Text>()[0].text);
        Assert.False(All<GameManager>()[0].gameOverCanvas.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }
}
