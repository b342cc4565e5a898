// A stand-in for the Unity engine, which is not rebuilt here: only the members that the game's
// scripts use, doing the real work, so that the game runs as a .NET console program.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// The clone gets only the original's name plus "(Clone)" and the given position and rotation,
    /// with no components copied, unlike Unity, which copies the whole object with its components
    /// and children.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };
}

public class GameObject : Object
{
    // Every object made, in order: the scene that the host runs.
    public static readonly List<GameObject> scene = new();
    public readonly List<Component> components = new();
    public readonly Transform transform = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;

    // Each in [0, 360).
    public Vector3 eulerAngles
    {
        get
        {
            var (x, y, z, w) = (rotation.q.X, rotation.q.Y, rotation.q.Z, rotation.q.W);
            return new Vector3(Degrees(MathF.Asin(2 * (w * x - y * z))),
                Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
                Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
        }
    }

    static float Degrees(float radians) => (radians / Quaternion.radian + 360) % 360;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public Quaternion rotation { set => transform.rotation = value; }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public Vector3 normalized => x == 0 && y == 0 && z == 0 ? this : this * (1 / Mathf.Sqrt(x * x + y * y + z * z));

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    internal const float radian = Mathf.PI / 180;
    internal N.Quaternion q;

    public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };

    // In degrees: z about Z, then x about X, then y about Y.
    public static Quaternion Euler(float x, float y, float z) =>
        new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * radian, x * radian, z * radian) };

    public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

    // (0, 0, 1) turned onto forward, with no roll.
    public static Quaternion LookRotation(Vector3 f) =>
        Euler(MathF.Atan2(-f.y, MathF.Sqrt(f.x * f.x + f.z * f.z)) / radian, MathF.Atan2(f.x, f.z) / radian, 0);

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };

    public static Vector3 operator *(Quaternion a, Vector3 v)
    {
        var turned = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), a.q);
        return new Vector3(turned.X, turned.Y, turned.Z);
    }
}

public static class Mathf
{
    public const float PI = MathF.PI;
    public static float Cos(float f) => MathF.Cos(f);
    public static float Sin(float f) => MathF.Sin(f);
    public static float Sqrt(float f) => MathF.Sqrt(f);
    public static float Pow(float f, float p) => MathF.Pow(f, p);
}

public static class Random
{
    static readonly System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}

// Input, answered from what the host sets each frame.
public static class Input
{
    public static string keys = "";
    public static float mouseX, mouseY;
    public static bool GetKey(string name) => keys.Contains(name);
    /// <summary>
    /// Any axis name other than "Mouse X" gives mouseY in this stub, while Unity throws for an axis
    /// that is not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : mouseY;
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 seconds here, while in Unity it is the measured time of the last frame.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Cursor
{
    public static bool visible = true;
}

public static class Debug
{
    public static void Log(object message) => Console.Error.WriteLine(message);
}

public static class Application
{
    public static bool quitRequested;
    public static void Quit() => quitRequested = true;
}
