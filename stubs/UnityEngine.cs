// Unity 引擎的替身
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record Vector3(float x, float y, float z)
{
    public static Vector3 down = new(0, -1, 0);

    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public record Vector2(float x, float y) : Vector3(x, y, 0)
{
    public static Vector2 left = new(-1, 0), right = new(1, 0);
}

public record Bounds(Vector3 size);

public record Collision2D(GameObject gameObject);

public enum KeyCode { None, LeftArrow, RightArrow, Escape }

public class Object
{
    public static List<GameObject> live;

    public static GameObject Instantiate(GameObject original)
    {
        // The copy starts at the origin with no tag, unlike Unity, which copies the original's
        // position and tag.
        var copy = new GameObject(original.name, original.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
        live.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it only after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => live.Remove(obj);
}

public class GameObject : Object
{
    public string name, tag;

    public Transform transform = new();

    public Component[] components;

    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        this.components = components;
        System.Array.ForEach(components, c => c.gameObject = this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => live.Find(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform
{
    public Vector3 position = new(0, 0, 0);

    public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
}

public class SpriteRenderer : Component
{
    public Bounds bounds;
}

public class Camera : Component
{
    public static Camera main;

    public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x - Screen.width / 2f) / 60, (p.y - Screen.height / 2f) / 60, p.z);
}

public class MonoBehaviour : Component
{
    bool started;

    // 一帧:先 Start 一次再 Update,精灵重叠就碰撞
    public static void Frame()
    {
        foreach (var b in live.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
        {
            if (!b.started)
            {
                b.started = true;
                b.Send("Start");
            }
            b.Send("Update");
            // Sends OnCollisionEnter2D on every frame that the sprite bounds overlap, with no
            // colliders, unlike Unity, which sends it once per new collider contact.
            live.Where(o => o != b.gameObject && Overlap(b.gameObject, o)).ToList().ForEach(o => b.Send("OnCollisionEnter2D", new Collision2D(o)));
        }
    }

    static bool Overlap(GameObject a, GameObject b) => a.GetComponent<SpriteRenderer>()?.bounds.size is { } sa && b.GetComponent<SpriteRenderer>()?.bounds.size is { } sb
        && System.Math.Abs(a.transform.position.x - b.transform.position.x) * 2 < sa.x + sb.x && System.Math.Abs(a.transform.position.y - b.transform.position.y) * 2 < sa.y + sb.y;

    void Send(string message, params object[] args) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public static class Screen
{
    public static int width = 800, height = 600;
}

public static class Input
{
    public static KeyCode held;

    public static bool GetKey(KeyCode key) => key == held;
}

public static class Application
{
    public static bool isPlaying = true;

    public static void Quit() => isPlaying = false;
}

public static class Time
{
    public static float deltaTime = 0.02f;
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}
