// A plain stand-in for the Unity engine: only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a) => new(-a.x, -a.y, -a.z);
    public override string ToString() => $"({x}, {y}, {z})";
}
public struct Quaternion { public static Quaternion identity; }
public struct RaycastHit { public Vector3 point; }
public class Transform { public Vector3 position, localScale = new(1, 1, 1); }
public class Texture2D { }
public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

public class Object
{
    public string name;
    public static implicit operator bool(Object o) => o != null;
    /// <summary>
    /// Unlike Unity, this ignores rotation and calls Start at once. Each list field of a copied
    /// component becomes a new list holding the same elements, and every other reference is shared.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new(original.name + "(Clone)");
        copy.transform.position = position;
        foreach (Component c in ((GameObject)original).components)
        {
            Component k = (Component)c.MemberwiseClone();
            k.gameObject = copy;
            foreach (FieldInfo f in k.GetType().GetFields())
                if (f.GetValue(k) is IList list) f.SetValue(k, Activator.CreateInstance(f.FieldType, list));
            copy.components.Add(k);
        }
        copy.components.ForEach(GameObject.Start);
        return copy;
    }
}

public class GameObject : Object
{
    static List<GameObject> created = new();
    internal List<Component> components = new();
    public Transform transform = new();
    public GameObject(string name) { this.name = name; created.Add(this); }
    public GameObject gameObject => this;
    public T AddComponent<T>() where T : Component, new() { T c = new() { gameObject = this }; components.Add(c); Start(c); return c; }
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    public static GameObject Find(string name) => created.FindLast(g => g.name == name);
    internal static void Start(Component c) => c.GetType().GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, null);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}
public class MonoBehaviour : Component { }

/// <summary>
/// max is never returned, since NextSingle stays below 1; Unity includes max for floats.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public static class Physics
{
    public static float? ground; // one flat ground's height, or none
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        // hitInfo is filled even on a miss, unlike Unity.
        hitInfo = new() { point = new(origin.x, ground ?? 0, origin.z) };
        return direction.y < 0 && origin.y >= ground && origin.y - ground <= maxDistance;
    }
}

public static class Network
{
    public static bool isClient, isServer;
    public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
    {
        Debug.Log($"Network.Instantiate {prefab.name}, group {group}");
        return Object.Instantiate(prefab, position, rotation);
    }
}
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
