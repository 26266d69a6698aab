// A plain stand-in for the Unity engine: only what the game calls; no physics, drawing or sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class CreateAssetMenuAttribute : Attribute { public string menuName; }
public struct Quaternion { public static Quaternion identity; }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public class Object
{
    /// <summary>
    /// Destroy takes the object out of its parent's children at once, unlike Unity, which destroys
    /// it only after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => obj.transform.parent?.children.Remove(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        var obj = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = original.tag };
        obj.transform.position = position;
        obj.transform.parent = parent;
        parent.children.Add(obj);
        // Start runs here inside Instantiate, unlike Unity, which calls it later, just before the
        // object's first Update.
        obj.SendMessage("Start");
        return obj;
    }
}

public class GameObject
{
    public string tag;
    public Transform transform = new();
    public Component[] components;

    public GameObject(params Component[] components)
    {
        this.components = components;
        Array.ForEach(components, c => c.gameObject = this);
    }

    public bool CompareTag(string tag) => this.tag == tag;

    public void SendMessage(string methodName, params object[] args) =>
        Array.ForEach(components, c => c.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().First();
}

public class MonoBehaviour : Component { }
public class ScriptableObject : Object { }

public class Transform
{
    public Vector3 position;
    public Transform parent;
    public List<GameObject> children = new();
    public int childCount => children.Count;
}

public class Rigidbody : Component { public Vector3 velocity; }
public class Collision { public GameObject gameObject; }
public class AudioSource : Component { public void Play() { } }

public static class Input
{
    // Held in this frame; Game.cs sets them.
    public static string[] keys = { };
    public static bool GetKey(string name) => keys.Contains(name);
}

public static class Application { public static bool quit; public static void Quit() => quit = true; }
