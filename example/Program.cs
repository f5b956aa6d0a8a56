// The host's part: build settings, scenes as the inspector wires them, and a run.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The position in this array is the build index that LoadScene(int) uses, so menu is 0 and
    /// game is 1. Each fill runs after the objects are cleared, and level3 nests Player so that
    /// flycar and flycar1 share one GameManager.
    /// </summary>
    public static readonly (string name, Action fill)[] scenes =
    {
        ("menu", () => new GameObject().AddComponent<exitmenu>().gameObject.AddComponent<fullscreen>()),
        ("game", () => new GameObject().AddComponent<mainmenu>()),
        ("level1", () => Player<flybird>(Level())),
        ("level2", () => Player<flycar>(Level())),
        ("level3", () => Player<flycar1>(Player<flycar>(Level()))),
    };

    public static void Main()
    {
        // This must come first, because LoadScene looks scenes up in Engine.scenes.
        Engine.scenes = scenes;
        SceneManager.LoadScene(0);
        Send<fullscreen>("Fullscene", true);
        Show("fullscreen");
        Send<exitmenu>("PlayGame");
        Show("Play");
        Send<mainmenu>("Play1Game");
        // Each pass is one frame with mouse 0 held and one frame without it.
        for (int i = 0; i < 3; i++)
        {
            Engine.Frame(0.5f, "mouse 0");
            Engine.Frame(0.5f);
            Show("Level 1, click, 1 s");
        }
        // The stub has no physics, so the gap trigger and the crash are sent as messages.
        Send<AddScore>("OnTriggerEnter2D");
        Engine.Frame(0.5f);
        Show("gap passed");
        Send<flybird>("OnCollisionEnter2D");
        Engine.Frame(0.5f);
        Show("crash");
        Send<GameManager>("Replay");
        Show("Replay");
        Send<exitmenu>("QuitGame");
    }

    /// <summary>
    /// Searches only the objects of the current scene, in creation order, so the removed pipe
    /// prefab is never found. Inactive objects are included, and the result is an empty array when
    /// none match.
    /// </summary>
    public static T[] All<T>() => Engine.objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();

    /// <summary>
    /// Throws when the scene has no T. The value reaches the method only if the method takes a
    /// parameter.
    /// </summary>
    public static void Send<T>(string message, object value = null) where T : Component => All<T>()[0].gameObject.SendMessage(message, value);

    private static GameManager Level()
    {
        GameManager manager = new GameObject().AddComponent<GameManager>();
        manager.gameOverCanvas = new GameObject();
        new GameObject().AddComponent<Text>().gameObject.AddComponent<Score>();
        GameObject pipe = new GameObject().AddComponent<AddScore>().gameObject;
        pipe.AddComponent<move>().speed = 2f;
        // A prefab: only its copies run.
        Engine.objects.Remove(pipe);
        spawner spawner = new GameObject().AddComponent<spawner>();
        spawner.pipe = pipe;
        spawner.height = 1f;
        return manager;
    }

    private static GameManager Player<T>(GameManager manager) where T : Component, new()
    {
        // The players share no type: wired by name.
        dynamic player = new GameObject().AddComponent<Rigidbody2D>().gameObject.AddComponent<T>();
        // A T without these members fails here at run time rather than at compile time.
        player.gamemanger = manager;
        player.velocity = 5f;
        return manager;
    }

    private static void Show(string step)
    {
        Console.WriteLine($"{step}: {Engine.scene}, score {All<Text>().FirstOrDefault()?.text}, "
            + $"bird up {All<Rigidbody2D>().FirstOrDefault()?.velocity.y}, pipes {All<move>().Length}, "
            + $"game over {All<GameManager>().FirstOrDefault()?.gameOverCanvas.activeSelf}, time scale {Time.timeScale}");
    }
}
