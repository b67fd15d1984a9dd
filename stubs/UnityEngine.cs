// Stand-in for the Unity engine (UnityEngine), not the engine: only the members the scripts in
// src/ call, plus AddComponent, SetParent and Input.SetKey that the host uses to build its scenes.
// Play, Stop, Debug.Log, OpenURL and Quit print one line each, so a run can be read.
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0f) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.########}, {1:0.########}, {2:0.########}, {3:0.###})", r, g, b, a);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class GameObject
    {
        public string name;
        public Transform transform { get; }
        internal GameObject parent;
        internal readonly List<GameObject> children = new();
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            FrameLoop.roots.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() where T : class => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() where T : class => Tree().SelectMany(g => g.components.OfType<T>()).ToArray();

        internal IEnumerable<GameObject> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);

        public static GameObject Find(string name) => FrameLoop.objects.FirstOrDefault(g => g.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() where T : class => gameObject.GetComponentsInChildren<T>();
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles { get; set; }
        public Transform parent => gameObject.parent?.transform;

        public Vector3 position
        {
            // Only the parents' positions are added here, while Unity also applies the parents'
            // rotation and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>
        /// Unity's Rotate turns about the axis through a quaternion and reads eulerAngles back in 0
        /// to 360. Here the angle is added straight onto the stored Euler angles, so they can go
        /// negative or past 360.
        /// </summary>
        public void Rotate(Vector3 axis, float angle) => eulerAngles += axis * angle;

        /// <summary>
        /// Unity's SetParent keeps the world position by default, but this one keeps localPosition,
        /// so the world position shifts by the new parent's position. A null parent throws here
        /// instead of detaching.
        /// </summary>
        public void SetParent(Transform new_parent)
        {
            (gameObject.parent?.children ?? FrameLoop.roots).Remove(gameObject);
            gameObject.parent = new_parent.gameObject;
            new_parent.gameObject.children.Add(gameObject);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => FrameLoop.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public int sortingOrder { get; set; }
    }

    public class Sprite
    {
        public string name;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity returns the first enabled camera tagged MainCamera, whereas this returns the first
        /// Camera of the scene, enabled or not.
        /// </summary>
        public static Camera main => FrameLoop.objects.SelectMany(g => g.components.OfType<Camera>()).FirstOrDefault();
    }

    public class Light : Behaviour { }

    public class Animator : Behaviour
    {
        public string state { get; private set; }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            Console.WriteLine($"{name}: animator plays {stateName}");
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"{name}: audio plays");
        }

        // Printed only when it was playing: audio_manager stops the music every frame once set.
        public void Stop()
        {
            if (isPlaying) Console.WriteLine($"{name}: audio stops");
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"{name}: particles play");
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine($"{name}: particles stop");
            isPlaying = false;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// In Unity, adding the attributed component also adds the required type, but here the
        /// attribute does nothing.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum TextAnchor { UpperLeft }

    public enum KeyCode { LeftArrow, RightArrow }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) => FrameLoop.labels.Add(text);
    }

    public static class Time
    {
        public static float deltaTime => FrameLoop.delta;
        public static float unscaledDeltaTime => FrameLoop.delta;
        // Game time: the host runs frames faster than real time.
        public static float realtimeSinceStartup => (float)FrameLoop.time;
    }

    public static class Screen
    {
        public static int width => 800;
        public static int height => 480;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static void SetKey(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) => rng = new System.Random(seed);
        public static int Range(int min, int max) => rng.Next(min, max);

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var v = new Vector3((float)rng.NextDouble() * 2 - 1, (float)rng.NextDouble() * 2 - 1, (float)rng.NextDouble() * 2 - 1);
                    if (v.x * v.x + v.y * v.y + v.z * v.z <= 1f) return v;
                }
            }
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, whereas Unity keeps PlayerPrefs on disk
        /// between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine($"open URL {url}");

        public static void Quit()
        {
            Console.WriteLine("application quits");
            FrameLoop.quit = true;
        }
    }
}
