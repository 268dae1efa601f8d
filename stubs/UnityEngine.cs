// Stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal float death = float.MaxValue;

    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { transform = new() { position = position, rotation = rotation } };
        foreach (var component in original.components) copy.Add((Component)component.MemberwiseClone());
        Player.scene.Add(copy);
    }

    /// <summary>
    /// A death time set on a component is never read, so the component stays; Unity would remove
    /// just that component.
    /// </summary>
    public static void Destroy(Object obj, float t) => obj.death = Math.Min(obj.death, Time.time + t);
}

public class GameObject : Object
{
    public List<Component> components = new();
    public Transform transform = new();
    public bool activeSelf = true;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() => Add(new T());

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public void SetActive(bool value)
    {
        if (value && !activeSelf)
            foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.Call("OnEnable");
        activeSelf = value;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    bool started;
    IEnumerator coroutine;
    float wake;

    /// <summary>
    /// Only non-public methods are found, so a public Start or FixedUpdate never runs here, unlike
    /// Unity, which calls them either way.
    /// </summary>
    internal void Call(string method) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    /// <summary>
    /// A new coroutine replaces the running one, unlike Unity, which runs several at once.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { coroutine = routine; Resume(); }

    void Resume()
    {
        if (coroutine?.MoveNext() == true) wake = Time.time + ((WaitForSeconds)coroutine.Current).seconds;
        else coroutine = null;
    }

    internal void Step()
    {
        if (!started) { started = true; Call("Start"); }
        Call("FixedUpdate");
        if (Time.time >= wake) Resume();
    }
}

public class Renderer : Component { Material own; public Material material => own ??= new(); }

public class Material : Dictionary<string, float>
{
    public void SetFloat(string name, float value) => this[name] = value;
    public float GetFloat(string name) => this.GetValueOrDefault(name);
}

public class Transform { public Vector3 position; public Quaternion rotation; public Transform parent; }
public class ParticleEmitter : Component { public float maxEmission, minEmission; }
public class ParticleAnimator : Component { public bool autodestruct; }
public class Rigidbody : Component { public float drag; }
public class WaitForSeconds(float seconds) { public float seconds = seconds; }
public static class Time { public static float deltaTime = 0.02f, time; }

public struct Vector3 { public float x, y, z; public static Vector3 up => new() { y = 1 }; }

public struct Quaternion { public static Quaternion FromToRotation(Vector3 from, Vector3 to) => new(); }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Player
{
    public static List<GameObject> scene = new();
    static int steps;

    public static void Run(float seconds)
    {
        for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--)
        {
            foreach (var obj in scene.ToArray())
                foreach (var behaviour in obj.components.OfType<MonoBehaviour>())
                    if (obj.activeSelf) behaviour.Step();
            Time.time = ++steps * Time.deltaTime;
            scene.RemoveAll(obj => obj.death <= Time.time);
        }
    }
}
