// Stand-in for the Unity engine: draws nothing, runs no physics.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public static class EngineMaths
{
    extension(Vector3 v)
    {
        public float x => v.X; public float y => v.Y; public float z => v.Z;
        public static Vector3 up => Vector3.UnitY;
    }

    extension(Quaternion)
    {
        public static Quaternion LookRotation(Vector3 forward, Vector3 up) =>
            Quaternion.CreateFromRotationMatrix(Matrix4x4.CreateWorld(Vector3.Zero, -forward, up));
    }
}

public class GameObject
{
    List<Component> components = new();
    public Transform transform;
    public string tag;
    public bool activeSelf = true;

    public GameObject() => transform = AddComponent<Transform>();

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Calls only non-public instance methods and is silent without a receiver; Unity also calls
    /// public ones and by default logs an error.
    /// </summary>
    public void SendMessage(string methodName, params object[] args)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    List<Transform> children = new();
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Transform parent { get; set { field = value; value.children.Add(this); } }
    public Transform GetChild(int index) => children[index];
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class Rigidbody : Component { public Vector3 velocity; }
/// <summary>
/// Starts disabled; Unity enables a newly added Animator.
/// </summary>
public class Animator : Component { public bool enabled; }
public class TextMesh : Component { public string text; }
public class Camera : Component { public bool orthographic; public float fieldOfView; }

public static class PlayerPrefs
{
    /// <summary>
    /// Memory only; Unity persists PlayerPrefs.
    /// </summary>
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Time { public static float deltaTime; }
