// Stand-in for the part of the Unity engine that src/ calls; not the engine.
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public enum KeyCode
{
    Space
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;

    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static KeyCode? keyDown;

    /// <summary>
    /// An unset axis gives 0 here, unlike Unity, which throws for an unknown axis name.
    /// </summary>
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);

    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class LayerMask
{
    public static List<string> layers = new() { "Default" };

    public static int NameToLayer(string layerName) => layers.IndexOf(layerName);
}

public class GameObject
{
    public static List<GameObject> all = new();
    public int layer;
    public bool activeSelf = true;
    public Transform transform = new();
    public Component[] components;

    public GameObject(params Component[] components)
    {
        this.components = components;
        foreach (var component in components)
        {
            component.gameObject = this;
        }
        all.Add(this);
    }

    /// <summary>
    /// Only the flag is stored: CircleCast still hits inactive objects, which Unity's physics
    /// ignores.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public class Transform
{
    public Vector3 position;
    public Vector3 localScale = new Vector3(1, 1, 1);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Animator : Component
{
    public Dictionary<string, bool> bools = new();

    public void SetBool(string name, bool value) => bools[name] = value;
}

public struct RaycastHit2D
{
    public bool hit;

    public static implicit operator bool(RaycastHit2D raycastHit) => raycastHit.hit;
}

public static class Physics2D
{
    // Hits when the circle's bounding square, moved, overlaps a masked object's box of its localScale.
    public static RaycastHit2D CircleCast(Vector2 origin, float radius, Vector2 direction, float distance, int layerMask)
    {
        bool Overlaps(float end, float center, float scale) => Math.Abs(end - center) < radius + Math.Abs(scale) / 2;
        // Only the end position is tested, so an object passed through midway is missed, unlike
        // Unity's swept cast.
        return new RaycastHit2D { hit = GameObject.all.Any(g => (layerMask & 1 << g.layer) != 0
            && Overlaps(origin.x + direction.x * distance, g.transform.position.x, g.transform.localScale.x)
            && Overlaps(origin.y + direction.y * distance, g.transform.position.y, g.transform.localScale.y)) };
    }
}
