// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.Assertions), which is not on
// these machines: plain objects with only the members that the game's scripts call, the engine's
// lifecycle (Awake, Start, Update, OnDisable) and EngineLoop, the frame driver that the start calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        // The scripts' lifecycle methods are private, so they are found by name, as the engine does.
        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale { get; set; } = Vector3.one;
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// This only adds the child to the new parent's list and ignores worldPositionStays, so a
        /// child parented twice is listed under both parents. Unity instead moves the child out of
        /// its old parent.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays) => parent.children.Add(this);
    }

    public class GameObject
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Awake runs at once on an active object, else when the object is first activated.
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour)
            {
                behaviour.Wake();
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                // Activating runs only a pending Awake, and Unity's OnEnable is never called here.
                // Deactivating calls OnDisable only on scripts that have already awoken.
                if (value)
                {
                    behaviour.Wake();
                }
                else if (behaviour.awoken)
                {
                    behaviour.Call("OnDisable");
                }
            }
        }

        internal MonoBehaviour[] Behaviours() => components.OfType<MonoBehaviour>().ToArray();
    }

    /// <summary>
    /// The frame driver: sets Time.deltaTime, runs Start before a script's first Update, Update on
    /// every active script, then advances the tweens.
    /// </summary>
    public static class EngineLoop
    {
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                foreach (MonoBehaviour behaviour in gameObject.Behaviours())
                {
                    if (!gameObject.activeSelf || !behaviour.awoken)
                    {
                        continue;
                    }
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Call("Start");
                    }
                    behaviour.Call("Update");
                }
            }
            DG.Tweening.DOTween.Update(deltaTime);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 one => new Vector3(1, 1, 1);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>In memory only: nothing outlives the process.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key, string defaultValue = "") =>
            values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;

        public static void SetString(string key, string value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum RuntimePlatform { WindowsEditor, Android }

    public static class Application
    {
        /// <summary>
        /// This is always Android here, unlike Unity, which reports the platform the game is
        /// actually running on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        /// <summary>
        /// The tooltip text is dropped here, whereas Unity keeps it in the attribute's tooltip
        /// field.
        /// </summary>
        public TooltipAttribute(string tooltip) { }
    }

    public class Texture { }

    public class Material { }

    public class Sprite { }

    public class TextAsset
    {
        public string text { get; }

        public TextAsset(string text) => this.text = text;
    }

    /// <summary>Loads from the Resources folder that the game's project copies beside the program.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : TextAsset
        {
            // This throws when no Resources folder sits beside the program, where Unity would
            // return null for a missing asset.
            string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").FirstOrDefault();
            return file == null ? null : (T)new TextAsset(File.ReadAllText(file));
        }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>DataManager imports this namespace and calls nothing in it.</summary>
    public static class Assert { }
}
