// Stands in for the Unity engine: a plain scene and player loop that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> scene = new();
    public static IEnumerable<GameObject> shown => scene.Where(o => o.activeSelf);
    internal static float now;
    static List<(MonoBehaviour owner, IEnumerator steps)> routines = new();

    // Calls a script's method by name, private or not.
    public static void Send(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

    internal static void Resume(MonoBehaviour owner, IEnumerator steps)
    {
        if (steps.MoveNext())
        {
            routines.Add((owner, steps));
        }
    }

    // One frame: Start, physics, Update, coroutines, then the destroyed objects leave.
    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        now += Time.deltaTime;
        List<MonoBehaviour> behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (MonoBehaviour b in behaviours.Where(b => b.gameObject.activeSelf && !b.started))
        {
            b.started = true;
            Send(b, "Start");
        }
        foreach (Rigidbody2D body in shown.SelectMany(o => o.components).OfType<Rigidbody2D>())
        {
            body.velocity += new Vector3(0, -9.81f * body.gravityScale * Time.deltaTime, 0);
            body.transform.position += body.velocity * Time.deltaTime;
        }
        foreach (MonoBehaviour b in behaviours.Where(b => b.gameObject.activeSelf))
        {
            Send(b, "Update");
        }
        routines.RemoveAll(r => !scene.Contains(r.owner.gameObject));
        // Every pending coroutine's current yield is cast to WaitForSeconds; Unity also accepts
        // null and other yield instructions.
        foreach (var r in routines.Where(r => ((WaitForSeconds)r.steps.Current).at <= now).ToList())
        {
            routines.Remove(r);
            Resume(r.owner, r.steps);
        }
        scene.RemoveAll(o => o.destroyAt <= now);
        Input.pressed = KeyCode.None;
    }
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();
    internal float destroyAt = float.MaxValue;

    public GameObject(string name)
    {
        this.name = name;
        Engine.scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        // Awake runs here even when the object is inactive, as for the hidden pause menu; Unity
        // waits until the object is first activated.
        Engine.Send(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.shown.Where(o => o.tag == tag).ToArray();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component Copy() => (Component)MemberwiseClone();
}

public class MonoBehaviour : Component
{
    internal bool started;

    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy is always active here, while Unity's clone keeps the original's active state;
        // components are copied with MemberwiseClone, so their reference fields still point at the
        // original's objects.
        GameObject copy = new GameObject(original.name) { tag = original.tag };
        copy.transform.position = position;
        original.components.ForEach(c => copy.Add(c.Copy()));
        return copy;
    }

    public static void Destroy(GameObject obj, float t = 0f) => obj.destroyAt = Math.Min(obj.destroyAt, Engine.now + t);
}

public class Transform
{
    public Vector3 position;
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    public float gravityScale = 1f;
}

public class Collider2D : Component
{
}

public class Collision2D
{
    public Collider2D collider;
}

public static class Time
{
    public static float timeScale = 1f;
    public static float deltaTime;
}

public enum KeyCode
{
    None,
    UpArrow
}

public static class Input
{
    public static KeyCode pressed;
    public static bool GetKeyDown(KeyCode key) => key == pressed;
}

public class WaitForSeconds(float seconds)
{
    internal float at = Engine.now + seconds;
}

public static class Random
{
    /// <summary>
    /// The result never reaches b here, while Unity's float Range can return the maximum.
    /// </summary>
    public static float Range(float a, float b) => a + (float)System.Random.Shared.NextDouble() * (b - a);
}

// Kept in files beside the built program.
public static class PlayerPrefs
{
    static string Saved(string key) => AppContext.BaseDirectory + key;
    public static int GetInt(string key, int defaultValue = 0) => File.Exists(Saved(key)) ? int.Parse(File.ReadAllText(Saved(key))) : defaultValue;
    public static void SetInt(string key, int value) => File.WriteAllText(Saved(key), value.ToString());
}
