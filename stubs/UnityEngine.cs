// Stand-in for the Unity engine: only what src/ calls, with no rotations.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    /// <summary>
    /// A zero vector gives NaN here, while Unity's normalized returns the zero vector.
    /// </summary>
    public Vector3 normalized => this / magnitude;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator /(Vector3 a, float d) => new(a.x / d, a.y / d, a.z / d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
}

public class Transform
{
    public Vector3 position, forward;
    public Quaternion rotation;
    public void LookAt(Transform target) => LookAt(target.position);
    public void LookAt(Vector3 worldPosition) => forward = (worldPosition - position).normalized;
}

public class GameObject
{
    public string tag = "Untagged";
    public Transform transform = new();
    public GameObject gameObject => this;
}

public static class Time
{
    public static float time;
}

public static class Random
{
    public static Vector3 insideUnitSphere => new Vector3(Next(), Next(), Next()).normalized * Next();
    static float Next() => System.Random.Shared.NextSingle() * 2 - 1;
}

public class MonoBehaviour
{
    public GameObject gameObject = new();
    public Transform transform => gameObject.transform;
    bool started;
    readonly List<(string method, float time)> invokes = new();
    readonly List<IEnumerator> coroutines = new();

    public static void print(object message) => Console.WriteLine(message);
    public static void DontDestroyOnLoad(GameObject target) { }
    /// <summary>
    /// Copies only the tag and the position, whereas Unity clones the whole object with its
    /// components and applies the rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject { tag = original.tag, transform = new() { position = position } };
    public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));
    public bool IsInvoking(string methodName) => invokes.Exists(i => i.method == methodName);
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add(routine);
    }
    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    public static void Frame(float deltaTime, params MonoBehaviour[] behaviours)
    {
        Time.time += deltaTime;
        foreach (var b in behaviours)
        {
            if (!b.started)
                b.Call("Start");
            b.started = true;
            foreach (var due in b.invokes.FindAll(i => i.time <= Time.time))
            {
                b.invokes.Remove(due);
                b.Call(due.method);
            }
            b.Call("Update");
            // Coroutines resume on every frame whatever they yield, so a yielded WaitForSeconds
            // adds no delay here, unlike in Unity.
            b.coroutines.RemoveAll(c => !c.MoveNext());
        }
    }
}
