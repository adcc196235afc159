// Stand-in for the Unity engine (UnityEngine), not the engine: only the members that src/, the
// example and the tests call. Host runs the engine's part: the frame loop and the GUI pass.
using System;
using System.Collections.Generic;
using System.Reflection;
using Num = System.Numerics;

#pragma warning disable 660, 661
namespace UnityEngine;

public class Object
{
    internal bool destroyed;
    public virtual string name { get; set; }
    public static void Destroy(Object obj) => Host.pending.Add(obj);
    public static void DestroyImmediate(Object obj) => obj.Kill();
    /// <summary>
    /// Destroying a GameObject here only marks it as destroyed: its components stay attached and
    /// its behaviours keep running, while Unity destroys them with it.
    /// </summary>
    internal virtual void Kill() => destroyed = true;
    static bool Dead(Object o) => (object)o == null || o.destroyed;
    // A destroyed object equals null, as in Unity.
    public static bool operator ==(Object x, Object y) => Dead(x) ? Dead(y) : (object)x == y;
    public static bool operator !=(Object x, Object y) => !(x == y);
    public override string ToString() => name + " (" + GetType().FullName + ")";
}

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    public int layer;
    public Transform transform { get; }
    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        components.Add(transform);
    }
    public T AddComponent<T>() where T : Component
    {
        T com = (T)Activator.CreateInstance(typeof(T), true);
        com.gameObject = this;
        components.Add(com);
        com.Send("Awake");
        if (com is Behaviour b)
        {
            b.awake = true;
            if (b.enabled) b.Send("OnEnable");
        }
        if (com is MonoBehaviour m) Host.behaviours.Add(m);
        return com;
    }
    public T GetComponent<T>()
    {
        foreach (Component c in components) if (c is T t) return t;
        return default;
    }
    public T[] GetComponents<T>()
    {
        List<T> list = new List<T>();
        foreach (Component c in components) if (c is T t) list.Add(t);
        return list.ToArray();
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    // Messages are found by name, private ones too.
    internal void Send(string message) => GetType().GetMethod(message,
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);
    internal override void Kill()
    {
        gameObject.components.Remove(this);
        base.Kill();
    }
}

public class Behaviour : Component
{
    bool isEnabled = true;
    internal bool awake, started;
    public bool enabled
    {
        get => isEnabled;
        set
        {
            if (isEnabled == value) return;
            isEnabled = value;
            if (awake) Send(value ? "OnEnable" : "OnDisable");
        }
    }
    /// <summary>
    /// Destroying a behaviour sends OnDisable but never OnDestroy, which Unity also calls.
    /// </summary>
    internal override void Kill()
    {
        enabled = false;
        if (this is MonoBehaviour m) Host.behaviours.Remove(m);
        base.Kill();
    }
}

public class MonoBehaviour : Behaviour { }

/// <summary>The engine's part: frames, GUI passes, and the clicks and typing given to them.</summary>
public static class Host
{
    internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    internal static readonly List<Object> pending = new List<Object>();
    internal static string click, typed;
    public static readonly List<string> Lines = new List<string>();
    public static void Click(string text) => click = text;
    public static void Type(string text) => typed = text;
    internal static void Record(string line) => Lines.Add(line);

    public static void Frame(float seconds)
    {
        Time.unscaledDeltaTime = seconds;
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        foreach (MonoBehaviour b in behaviours.ToArray())
        {
            if (b.enabled && !b.started)
            {
                b.started = true;
                b.Send("Start");
            }
        }
        Each("Update");
        // OnGUI runs once per frame here, while Unity calls it several times per frame, for
        // layout, repaint and input events.
        Gui(() => Each("OnGUI"));
        foreach (Object obj in pending) obj.Kill();
        pending.Clear();
    }
    static void Each(string message)
    {
        foreach (MonoBehaviour b in behaviours.ToArray()) if (b.enabled) b.Send(message);
    }
    /// <summary>One GUI pass: Lines then holds what it drew.</summary>
    public static void Gui(Action draw)
    {
        Lines.Clear();
        GUI.color = Color.white;
        draw();
        click = typed = null;
    }
    /// <summary>Destroys every behaviour and starts time again, as a new scene does.</summary>
    public static void Clear()
    {
        foreach (MonoBehaviour b in behaviours.ToArray()) b.Kill();
        Time.time = 0;
        Time.timeScale = 1;
    }
}

public class Transform : Component
{
    Transform parentTrans;
    readonly List<Transform> children = new List<Transform>();
    public Vector3 localPosition { get; set; }
    public Quaternion localRotation { get; set; } = new Quaternion(0, 0, 0, 1);
    public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
    public Transform parent
    {
        get => parentTrans;
        // Setting the parent keeps the local values, so the world position moves, while Unity's
        // parent setter keeps the world position.
        set
        {
            parentTrans?.children.Remove(this);
            parentTrans = value;
            value?.children.Add(this);
        }
    }
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
    public Vector3 position
    {
        // Parent scale is left out of this calculation, while in Unity a child's world position
        // also scales with its parents' scale.
        get => parent == null ? localPosition : new Vector3(parent.position.N + Num.Vector3.Transform(localPosition.N, parent.rotation.N));
        set => localPosition = parent == null ? value : new Vector3(Num.Vector3.Transform(value.N - parent.position.N, Num.Quaternion.Inverse(parent.rotation.N)));
    }
    public Quaternion rotation
    {
        get => parent == null ? localRotation : new Quaternion(parent.rotation.N * localRotation.N);
        set => localRotation = parent == null ? value : new Quaternion(Num.Quaternion.Inverse(parent.rotation.N) * value.N);
    }
    public void Translate(Vector3 translation, Space relativeTo)
    {
        Num.Vector3 v = relativeTo == Space.Self ? Num.Vector3.Transform(translation.N, rotation.N) : translation.N;
        position = new Vector3(position.N + v);
    }
    public void Rotate(Vector3 eulers, Space relativeTo) => Turn(Quaternion.Euler(eulers), relativeTo);
    public void Rotate(Vector3 axis, float angle, Space relativeTo) => Turn(Quaternion.AngleAxis(angle, axis), relativeTo);
    void Turn(Quaternion q, Space relativeTo)
    {
        if (relativeTo == Space.Self) localRotation = new Quaternion(localRotation.N * q.N);
        else rotation = new Quaternion(q.N * rotation.N);
    }
}

public enum Space { World, Self }

public struct Vector2 { public float x, y; }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
    internal Num.Vector3 N => new Num.Vector3(x, y, z);
    public void Set(float x, float y, float z) => this = new Vector3(x, y, z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.N * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    const float Rad = MathF.PI / 180;
    public float x, y, z, w;
    public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    internal Quaternion(Num.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }
    internal Num.Quaternion N => new Num.Quaternion(x, y, z, w);
    public void Set(float x, float y, float z, float w) => this = new Quaternion(x, y, z, w);
    // Unity's order, z then x then y, is yaw-pitch-roll.
    public static Quaternion Euler(Vector3 e) => new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(e.y * Rad, e.x * Rad, e.z * Rad));
    public static Quaternion AngleAxis(float angle, Vector3 axis) => axis.N == Num.Vector3.Zero ? new Quaternion(0, 0, 0, 1)
        : new Quaternion(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.N), angle * Rad));
    public override string ToString() => $"({x:F3}, {y:F3}, {z:F3}, {w:F3})";
}

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color white => new Color(1, 1, 1, 1);
    public static Color red => new Color(1, 0, 0, 1);
    public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
}

public struct Rect
{
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    public override string ToString() => $"(x:{x}, y:{y}, width:{width}, height:{height})";
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Time
{
    public static float time, deltaTime, unscaledDeltaTime, timeScale = 1;
}

public static class Screen
{
    /// <summary>
    /// These are fixed at 1920 by 1080 here, while Unity reports the real screen or window size.
    /// </summary>
    public static int width = 1920, height = 1080;
}

public static class Application
{
    /// <summary>
    /// This stays false unless it is set, while Unity gives true when running inside the editor.
    /// </summary>
    public static bool isEditor;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.WriteLine("[Error] " + message);
}

public class Texture : Object { }

public class Texture2D : Texture
{
    readonly int width;
    readonly Color[] pixels;
    public Texture2D(int width, int height) { this.width = width; pixels = new Color[width * height]; }
    public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
    public Color GetPixel(int x, int y) => pixels[y * width + x];
    /// <summary>
    /// Does nothing here, because GetPixel reads the array directly, while Unity uploads the pixels
    /// to the GPU.
    /// </summary>
    public void Apply() { }
}

public class Material : Object
{
    public int renderQueue = 2000;
}

public class Renderer : Component
{
    public Material[] sharedMaterials = new Material[0];
    public int sortingOrder;
}

public class TrailRenderer : Renderer
{
    public float time = 5;
}

public class Animator : Behaviour
{
    // What Play was given, readable back.
    public string playedState;
    public int playedLayer;
    public float playedTime;
    /// <summary>
    /// Only records its arguments, while Unity starts playing the state.
    /// </summary>
    public void Play(string stateName, int layer, float normalizedTime)
    {
        playedState = stateName;
        playedLayer = layer;
        playedTime = normalizedTime;
    }
    public void Update(float deltaTime) { }
}
