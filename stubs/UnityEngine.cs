// A stand-in for Unity, not Unity: the API that src/ calls, and in Engine what runs the scripts.
// No physics: the host sends the physics messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static (string name, Action fill)[] scenes;
    public static readonly List<GameObject> objects = new();
    public static string scene;
    public static bool quit;
    internal static float time;
    internal static string[] keys = { };

    public static void Frame(float seconds, params string[] pressed)
    {
        Time.frame = seconds;
        keys = pressed;
        time += Time.deltaTime;
        objects.RemoveAll(o => o.destroyAt <= time);
        foreach (GameObject o in objects.Where(o => o.activeSelf && !o.started).ToArray())
        {
            o.started = true;
            o.SendMessage("Start");
        }
        foreach (GameObject o in objects.Where(o => o.activeSelf && o.started).ToArray())
        {
            o.SendMessage("Update");
        }
    }
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0f, 1f);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 left => new(-1f, 0f, 0f);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public class Object
{
    public static GameObject Instantiate(GameObject original)
    {
        GameObject copy = new GameObject();
        copy.components.Clear();
        original.components.ForEach(component => ((Component)component.MemberwiseClone()).Join(copy));
        return copy;
    }

    public static void Destroy(GameObject obj, float t) => obj.destroyAt = Engine.time + t;
}

public class GameObject : Object
{
    internal readonly List<Component> components = new();
    internal float destroyAt = float.PositiveInfinity;
    internal bool started;

    public GameObject()
    {
        Engine.objects.Add(this);
        this.AddComponent<Transform>();
    }

    public bool activeSelf { get; private set; } = true;
    public Transform transform => (Transform)this.components[0];
    public T AddComponent<T>() where T : Component, new() => (T)new T().Join(this);
    public T GetComponent<T>() => this.components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => this.activeSelf = value;

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in this.components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method is skipped silently here, unlike Unity, where SendMessage by
            // default logs an error when no receiver is found.
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; private set; }
    public Transform transform => this.gameObject.transform;
    public T GetComponent<T>() => this.gameObject.GetComponent<T>();

    internal Component Join(GameObject owner)
    {
        this.gameObject = owner;
        owner.components.Add(this);
        return this;
    }
}

public class MonoBehaviour : Component { }

public class Transform : Component { public Vector3 position; }

public class Rigidbody2D : Component { public Vector2 velocity; }

public class Collider2D : Component { }

public class Collision2D { }

public static class Time
{
    internal static float frame;
    public static float timeScale = 1f;
    public static float deltaTime => frame * timeScale;
}

public static class Input
{
    public static bool GetKeyDown(string name) => Engine.keys.Contains(name);
    public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

/// <summary>
/// This only sets a flag that tests can read, whereas Unity closes the player.
/// </summary>
public static class Application { public static void Quit() => Engine.quit = true; }

public static class Screen { public static bool fullScreen; }

public static class Random
{
    /// <summary>
    /// NextSingle is below 1, so max is never returned, unlike Unity's float Range, which includes
    /// both ends.
    /// </summary>
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}
