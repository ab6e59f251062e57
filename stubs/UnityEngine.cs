// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        public string name, tag;
        public bool activeSelf = true;
        public List<Component> components = [];
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.active.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }

        public void SetActive(bool value) => activeSelf = value;

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value });
        }
    }

    public class Component
    {
        /// <summary>
        /// Inactive objects are included here, while Unity skips them by default.
        /// </summary>
        public static T[] FindObjectsOfType<T>() => SceneManager.active.objects.SelectMany(o => o.components).OfType<T>().ToArray();
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class MonoBehaviour : Component { }
    public class Collider2D : Component { }

    public class Transform : Component
    {
        public Transform parent;
        /// <summary>
        /// Fixed axes that ignore rotation, unlike Unity, which derives right and up from the
        /// transform's rotation.
        /// </summary>
        public Vector2 right => new(1, 0);
        public Vector2 up => new(0, 1);
        public Transform Find(string name) => SceneManager.active.objects.Find(o => o.transform.parent == this && o.name == name)?.transform;
    }

    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public bool freezeRotation;
        public Vector2 velocity;
        /// <summary>
        /// The mode and mass are ignored and the force is added straight to velocity.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
    }

    public record struct Vector2(float x, float y)
    {
        public Vector2 normalized => this == default ? this : this * (1 / MathF.Sqrt(x * x + y * y));
        public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public class AudioSource : Component { public void Play() => Console.WriteLine(gameObject.name + " sound plays"); }

    public class Animator : Component
    {
        Dictionary<string, bool> parameters = new();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.GetValueOrDefault(name);
    }

    public enum KeyCode { P, R }

    public static class Input
    {
        static string[] held = [], last = [];
        public static void Hold(string[] keys) => (last, held) = (held, keys);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key + "") && !last.Contains(key + "");
        public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? Axis("Right", "Left") : Axis("Up", "Down");
        static float Axis(string plus, string minus) => (held.Contains(plus + "Arrow") ? 1 : 0) - (held.Contains(minus + "Arrow") ? 1 : 0);
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// A fixed 0.02 seconds per frame scaled by timeScale, whereas Unity measures the real
        /// frame time.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static string path = AppContext.BaseDirectory + "PlayerPrefs.json";
        static Dictionary<string, int> values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(path)) : new();
        public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(values));
        public static void DeleteAll() => values = new();
    }

    public static class Application { public static void Quit() => Environment.Exit(0); }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
}

namespace UnityEngine.Audio { }

namespace UnityEngine.UI { public class Button : MonoBehaviour { public bool interactable; } }

namespace UnityEngine.SceneManagement
{
    public record Scene(int buildIndex) { public List<GameObject> objects = []; }

    public static class SceneManager
    {
        public static string[] sceneNames;
        public static int? loading;
        public static Scene active = new(0);
        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) => loading = sceneBuildIndex;
        public static void LoadScene(string sceneName) => loading = Array.IndexOf(sceneNames, sceneName);
    }
}
