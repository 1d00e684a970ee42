// Stand-in for the Unity engine: only the members that src/, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

#pragma warning disable CS0660, CS0661
public class Object
{
    bool destroyed;
    public string name;

    // As in the engine, a destroyed object compares equal to null.
    public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);

    /// <summary>
    /// Makes an empty object named after the original with (Clone) appended and sets its pose,
    /// unlike Unity, which also copies the original's components and children.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        var clone = new GameObject(original.name + "(Clone)");
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        clone.transform.parent = parent;
        return clone;
    }

    /// <summary>
    /// Marks the object and a game object's components destroyed at once, unlike Unity, which
    /// delays destruction until after the current frame's update.
    /// </summary>
    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
        if (obj is GameObject gameObject) gameObject.components.ForEach(Destroy);
    }
}

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    public Transform transform;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    /// <summary>
    /// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable on the object's
    /// behaviours.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
}

public class Behaviour : Component { }

public class MonoBehaviour : Behaviour
{
    static List<MonoBehaviour> all = new();
    bool started;
    IEnumerator routine;
    float resumeAt;

    public MonoBehaviour() => all.Add(this);

    void Step()
    {
        if (!routine.MoveNext()) routine = null;
        else resumeAt = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
    }

    // Plays one frame in place of the engine's player loop: Start on new active behaviours, then due coroutines.
    public static void PlayFrame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        all.RemoveAll(b => b == null);
        var running = all.FindAll(b => b.routine != null);
        foreach (var b in all.ToArray())
        {
            if (b.started || b == null || !b.gameObject.activeSelf) continue;
            b.started = true;
            b.routine = b.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null) as IEnumerator;
            if (b.routine != null) b.Step();
        }
        foreach (var b in running)
            if (b != null && Time.time >= b.resumeAt) b.Step();
    }
}

public class AudioClip : Object { }

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = clip != null;
    public void Stop() => isPlaying = false;
}

public class CanvasGroup : Behaviour { public bool blocksRaycasts = true; }

public struct Vector3
{
    public float x, y, z;
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion { public float x, y, z, w; }

public struct Color { public float r, g, b, a; }

public static class Time
{
    public static float deltaTime { get; internal set; }
    public static float time { get; internal set; }
}

public class WaitForSeconds(float seconds)
{
    internal float seconds = seconds;
}
