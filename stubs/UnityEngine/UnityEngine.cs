// A stand-in for the Unity engine, which does not run here: only what the scripts in src/, the start
// and the tests call, written from those calls. It keeps the scene's objects, their components and
// preferences in memory, and writes the log and what the editor would draw on standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // An object converts to true when it is there, as in `if (fx)`.
        public static implicit operator bool(Object o) => o != null;

        // Every component of that type on the scene's objects, in an array made as that type's array.
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = GameObject.scene.SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
            var array = Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return (Object[])array;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the method of that name, public or not, on every component of this object.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position;
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
    }

    public class AudioClip : Object
    {
    }

    public class Material : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        bool paused;

        public void Play() => isPlaying = clip != null;

        public void Pause()
        {
            paused |= isPlaying;
            isPlaying = false;
        }

        // Only a paused source resumes.
        public void UnPause()
        {
            isPlaying |= paused;
            paused = false;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawSphere(Vector3 center, float radius) => Console.WriteLine($"Gizmos.DrawSphere at {center}, radius {radius}, {color}");
    }

    public static class Random
    {
        // The max is excluded.
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class RenderSettings
    {
        public static float ambientIntensity = 1f;
        public static Material skybox;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
    }
}
