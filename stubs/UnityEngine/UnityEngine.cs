// A plain stand-in for the Unity engine: only what the scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 left => new(-1, 0, 0);
    internal N.Vector3 V => new(x, y, z);
    internal static Vector3 Of(N.Vector3 v) => new(v.X, v.Y, v.Z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => Of(a.V + b.V);
    public static Vector3 operator -(Vector3 a, Vector3 b) => Of(a.V - b.V);
    public static Vector3 operator *(Vector3 a, float d) => Of(a.V * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}
public record struct Quaternion(float x, float y, float z, float w)
{
    const float Radian = MathF.PI / 180;
    public static Quaternion identity => new(0, 0, 0, 1);
    N.Quaternion Q => new(x, y, z, w);
    static Quaternion Of(N.Quaternion q) => new(q.X, q.Y, q.Z, q.W);
    internal Quaternion inverse => new(-x, -y, -z, w);
    public static Quaternion AngleAxis(float angle, Vector3 axis) => Of(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.V), angle * Radian));
    public static Quaternion operator *(Quaternion a, Quaternion b) => Of(a.Q * b.Q);
    public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.Of(N.Vector3.Transform(v.V, q.Q));
    public Vector3 eulerAngles => new(Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))), Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))), Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
    static float Degrees(float radians) => (radians / Radian + 360) % 360;
}
public record struct Rect(float x, float y, float width, float height);
public enum ScaleMode { ScaleToFit }
public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}
public class Texture
{
    public string name;
}
public class GameObject
{
    public static List<GameObject> all = new();
    public string name, tag;
    public Transform transform;
    public List<Component> components = new();
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A tag that no object carries gives null here, unlike Unity, which throws when the tag is not
    /// defined.
    /// </summary>
    public static GameObject FindWithTag(string tag) => all.Find(o => o.tag == tag);
}
public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
    public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
}
public class MonoBehaviour : Component
{
}
public class GUITexture : Component
{
    public bool enabled = true;
}
public class BoxCollider : Component
{
    public Vector3 size;
}
public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.identity;
    /// <summary>
    /// Only direct children are matched by exact name; Unity's Transform.Find also takes
    /// slash-separated paths.
    /// </summary>
    public Transform Find(string name) => GameObject.all.Find(o => o.transform.parent == this && o.name == name)?.transform;
    public Vector3 position { get => parent == null ? localPosition : parent.position + parent.rotation * localPosition; set => localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position); }
    public Quaternion rotation { get => parent == null ? localRotation : parent.rotation * localRotation; set => localRotation = parent == null ? value : parent.rotation.inverse * value; }
    public Vector3 forward => TransformDirection(new Vector3(0, 0, 1));
    public void Rotate(Vector3 eulers) => localRotation *= Quaternion.AngleAxis(eulers.y, Vector3.up) * Quaternion.AngleAxis(eulers.x, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(eulers.z, new Vector3(0, 0, 1));
    public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
}
/// <summary>
/// Nothing here applies gravity or angular velocity or moves the body, unlike Unity's physics.
/// </summary>
public class Rigidbody : Component
{
    public Vector3 centerOfMass, velocity, angularVelocity;
    public float maxAngularVelocity;
    public Quaternion rotation => transform.rotation;
    public void AddForce(Vector3 force) => velocity += force * 0.02f;
}
public static class Physics
{
    /// <summary>
    /// Only BoxColliders count, each as an axis-aligned box around its position, with rotation and
    /// scale ignored, unlike Unity.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, float distance) => GameObject.all.SelectMany(o => o.components.OfType<BoxCollider>()).Any(box =>
    {
        var near = (box.transform.position - box.size * 0.5f - origin).V / direction.V;
        var far = (box.transform.position + box.size * 0.5f - origin).V / direction.V;
        var enter = N.Vector3.Min(near, far);
        var exit = N.Vector3.Max(near, far);
        var t = MathF.Max(enter.X, MathF.Max(enter.Y, enter.Z));
        return t > 0 && t * direction.V.Length() <= distance && t <= MathF.Min(exit.X, MathF.Min(exit.Y, exit.Z));
    });
}
public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> keysDown = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(string name) => keysDown.Contains(name);
}
public static class Screen
{
    public static bool lockCursor;
    /// <summary>
    /// These are fixed, unlike Unity, which reports the real window size.
    /// </summary>
    public static int width = 640, height = 480;
}
public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
public static class GUI
{
    public static void Box(Rect position, string text) => Console.WriteLine($"Box {position} {text}");
    public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => Console.WriteLine($"Texture {position} {image.name}");
}
