// Plain stand-in for the Unity engine: what src/ and the host's part need.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : List<Component>
{
    public Transform transform = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public GUIText guiText => (GUIText) GetComponent(typeof(GUIText));
    public Animation animation => (Animation) GetComponent(typeof(Animation));

    public Component GetComponent(Type type) => gameObject.Find(type.IsInstanceOfType);
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Time.Run(routine);
}

public static class Time
{
    public static float deltaTime, time;
    static List<IEnumerator> waiting = new();

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext()) waiting.Add(routine);
    }

    // A frame's end: time goes on, keys are let go, due coroutines resume.
    public static void Step()
    {
        time += deltaTime;
        Input.held.Clear();
        var due = waiting.FindAll(routine => ((WaitForSeconds) routine.Current).end <= time);
        waiting.RemoveAll(due.Contains);
        due.ForEach(Run);
    }
}

public class WaitForSeconds(float seconds)
{
    public float end = Time.time + seconds;
}

public class Transform
{
    public Vector3 position;

    /// <summary>
    /// Returns the direction unchanged, unlike Unity, which rotates it from local to world space by
    /// the transform's rotation.
    /// </summary>
    public Vector3 TransformDirection(Vector3 direction) => direction;

    public void Translate(Vector3 translation) => position += translation;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero;

    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a * (1 - t) + b * t;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);

    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public enum KeyCode { Escape, Home, Menu }

public static class Input
{
    public static List<KeyCode> held = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
}

public enum RuntimePlatform { LinuxPlayer, Android }

public static class Application
{
    public static RuntimePlatform platform;
    public static bool quitCalled;

    public static void Quit() => quitCalled = true;
}

public class GUIText : Component
{
    public string text;
}

public class CharacterController : Component
{
    /// <summary>
    /// Adds the motion with no collision check, unlike Unity, whose controller is stopped by
    /// colliders.
    /// </summary>
    public void Move(Vector3 motion) => transform.position += motion;
}

public class Collision { }

public record Texture(string name);

public class Material : Dictionary<string, Texture>
{
    public void SetTexture(string name, Texture texture) => this[name] = texture;
}

public enum AnimationBlendMode { Blend, Additive }

public class AnimationState
{
    public string name;
    public int layer;
    public AnimationBlendMode blendMode;
    public bool enabled;
    public float time;
}

public class Animation : Component, IEnumerable
{
    Dictionary<string, AnimationState> states = new();

    public AnimationState this[string name] => states[name];

    public void AddClip(string name) => states[name] = new() { name = name };

    public void Play(string name)
    {
        foreach (var state in states.Values)
            if (state.layer == this[name].layer) state.enabled = false;
        this[name].enabled = true;
    }

    /// <summary>
    /// Ignores targetWeight and fadeLength and only enables the state, unlike Unity, which fades
    /// the weight over fadeLength seconds.
    /// </summary>
    public void Blend(string name, float targetWeight, float fadeLength) => this[name].enabled = true;

    public void Stop(string name) => this[name].enabled = false;

    public void Rewind(string name) => this[name].time = 0;

    public IEnumerator GetEnumerator() => states.Values.GetEnumerator();
}
