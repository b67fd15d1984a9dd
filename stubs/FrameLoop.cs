// The stand-in's own frame loop, no Unity call: what the engine does around the scripts. One Step
// runs one frame of 1/60 s in Unity's order: Start once before a behaviour's first Update,
// FixedUpdate, Rigidbody2D velocity into position, Update, coroutines, OnGUI; then button edges
// are reset, time moves on and a scene load asked for in the frame takes effect.
using System.Collections;
using System.Reflection;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityEngine
{
    public static class FrameLoop
    {
        public const float delta = 1f / 60f;
        internal static double time;
        internal static int frame;
        internal static readonly List<GameObject> roots = new();
        internal static readonly List<string> labels = new();
        internal static string active = "", pending;
        public static bool quit;

        static readonly Dictionary<string, Action> builders = new();
        static readonly List<Rutina> coroutines = new();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new();

        class Rutina
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int next_frame;
            public double until;
        }

        // Every object of the loaded scene, children after their parent.
        internal static IEnumerable<GameObject> objects => roots.SelectMany(r => r.Tree());

        public static IReadOnlyList<string> Labels => labels;
        public static string ActiveScene => active;

        public static void RegisterScene(string name, Action builder) => builders[name] = builder;

        public static void Load(string name)
        {
            if (!builders.TryGetValue(name, out var builder))
            {
                Console.WriteLine($"no scene named {name}");
                return;
            }
            roots.Clear();
            coroutines.Clear();
            labels.Clear();
            active = name;
            builder();
            Console.WriteLine($"scene {name} loaded");
        }

        /// <summary>
        /// Unity runs FixedUpdate on its own fixed step (0.02 s by default), zero or more times a
        /// frame. This stub runs it exactly once per 1/60 s frame, and it never calls Awake or
        /// OnEnable.
        /// </summary>
        public static void Step()
        {
            var behaviours = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.started && b.enabled))
            {
                b.started = true;
                Call(b, "Start");
            }
            Each(behaviours, "FixedUpdate");
            // Here velocity is the only thing that moves a body, with no gravity, drag or
            // collisions, unlike Unity's Rigidbody2D.
            foreach (var body in objects.SelectMany(g => g.components.OfType<Rigidbody2D>()))
                body.transform.position += new Vector3(body.velocity.x, body.velocity.y) * delta;
            Each(behaviours, "Update");
            foreach (var c in coroutines.ToList())
                if (frame >= c.next_frame && time + 1e-6 >= c.until)
                    Advance(c);
            labels.Clear();
            Each(behaviours, "OnGUI");
            CrossPlatformInputManager.ResetEdges();
            frame++;
            time = frame * (double)delta;
            if (pending != null)
            {
                var name = pending;
                pending = null;
                Load(name);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) =>
            Advance(new Rutina { owner = owner, routine = routine });

        static void Advance(Rutina c)
        {
            coroutines.Remove(c);
            if (!c.routine.MoveNext()) return;
            c.next_frame = frame + 1;
            c.until = c.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            coroutines.Add(c);
        }

        static void Each(List<MonoBehaviour> behaviours, string method)
        {
            foreach (var b in behaviours.Where(b => b.started && b.enabled))
                Call(b, method);
        }

        static void Call(MonoBehaviour b, string method)
        {
            var key = (b.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                info?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                // Here an exception in a script stops the whole run, whereas Unity logs it and
                // goes on with the next frame.
                throw e.InnerException;
            }
        }
    }
}
