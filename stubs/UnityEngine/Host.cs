// Stand-in for the Unity engine, not the engine itself: the host loop that runs the scripts frame
// by frame and writes what a player would see or hear to Output, one line each, stamped with the
// game clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Host {
        public const double FrameTime = 0.05;
        const double Slack = 1e-6;
        public static TextWriter Output = Console.Out;
        public static bool HasQuit { get; internal set; }
        public static IReadOnlyList<GameObject> Scene => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly List<(object level, AsyncOperation load)> loading = new List<(object, AsyncOperation)>();
        internal static double clock;
        static readonly List<Routine> routines = new List<Routine>();
        static Dictionary<string, Color> drawn = new Dictionary<string, Color>();
        static int frame;

        class Routine {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double until;
            public AsyncOperation load;
        }

        /// <summary>Empties the scene, even of kept objects, and sets the clock and the engine's
        /// settings back to their start.</summary>
        public static void Reset () {
            foreach (GameObject o in objects)
                o.destroyed = true;
            objects.Clear();
            held.Clear();
            loading.Clear();
            routines.Clear();
            drawn.Clear();
            clock = frame = 0;
            HasQuit = false;
            Time.scale = 1;
            Cursor.shown = true;
            Screen.locked = false;
        }

        /// <summary>Runs frames until this many seconds of frames have passed since the start,
        /// whatever the time scale, or until the game quits.</summary>
        public static void RunUntil (double seconds) {
            while (frame * FrameTime < seconds - Slack && !HasQuit)
                Step();
        }

        /// <summary>Something enters the object's trigger: its scripts get OnTriggerEnter, only
        /// while its Collider is enabled.</summary>
        public static void Enter (GameObject target) {
            Collider collider = target == null ? null : target.GetComponent<Collider>();
            if (collider != null && collider.enabled)
                Call(target, "OnTriggerEnter");
        }

        /// <summary>Sends a message, such as a UI button's method, to each script on the object.</summary>
        public static void Call (GameObject target, string method) {
            if (target == null)
                return;
            foreach (Component c in target.components.ToList())
                Send(c, method);
        }

        /// <summary>Holds the key down for the next frame.</summary>
        public static void Hold (string key) => held.Add(key);

        public static void Log (FormattableString line) =>
            Output.WriteLine(FormattableString.Invariant($"{clock,8:0.00}  {line}"));

        static void Step () {
            foreach (var (level, load) in loading.ToList()) {
                Load(level);
                load.done = true;
            }
            loading.Clear();
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour s in scripts)
                if (s != null && s.enabled && !s.started) {
                    s.started = true;
                    Send(s, "Start");
                }
            foreach (MonoBehaviour s in scripts)
                if (s != null && s.enabled)
                    Send(s, "Update");
            foreach (Routine r in routines.ToList()) {
                bool due = frame > r.frame && clock >= r.until - Slack && (r.load == null || r.load.done);
                if (r.owner == null || due && !Advance(r))
                    routines.Remove(r);
            }
            Dictionary<string, Color> before = drawn;
            drawn = new Dictionary<string, Color>();
            foreach (MonoBehaviour s in Scripts())
                if (s.enabled) {
                    GUI.color = Color.white;
                    Send(s, "OnGUI");
                }
            foreach (var label in drawn.Where(l => !before.ContainsKey(l.Key)))
                Log($"label shown in {label.Value}: {label.Key.Replace("\n", "\\n")}");
            foreach (string text in before.Keys.Where(t => !drawn.ContainsKey(t)))
                Log($"label hidden: {text.Replace("\n", "\\n")}");
            held.Clear();
            frame++;
            clock += FrameTime * Time.timeScale;
        }

        static List<MonoBehaviour> Scripts () => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        /// <summary>Calls the message by name, whatever its access; one that returns IEnumerator
        /// runs as a coroutine. An exception is logged and the game goes on.</summary>
        internal static void Send (Component target, string message) {
            if (target is not MonoBehaviour script)
                return;
            MethodInfo method = script.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try {
                if (method?.Invoke(script, null) is IEnumerator routine)
                    StartCoroutine(script, routine);
            } catch (TargetInvocationException e) {
                Fault(script, message, e.InnerException);
            }
        }

        internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
            var routine = new Routine { owner = owner, body = body };
            if (Advance(routine))
                routines.Add(routine);
        }

        // Runs the coroutine to its next yield; false once it has ended.
        static bool Advance (Routine r) {
            try {
                if (!r.body.MoveNext())
                    return false;
            } catch (Exception e) {
                Fault(r.owner, "coroutine", e);
                return false;
            }
            r.frame = frame;
            r.until = clock + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            r.load = r.body.Current as AsyncOperation;
            return true;
        }

        static void Fault (MonoBehaviour script, string where, Exception e) =>
            Log($"error: {e.GetType().Name} in {script.GetType().Name}.{where}: {e.Message}");

        // No scene content exists here: a load destroys every object not kept, and is logged.
        internal static void Load (object level) {
            foreach (GameObject o in objects.Where(o => !o.kept).ToList()) {
                o.destroyed = true;
                objects.Remove(o);
            }
            Log($"level {level} loaded");
        }

        internal static void Draw (string text) => drawn[text] = GUI.color;

        internal static void Switch<T> (ref T field, T value, string what) {
            if (Equals(field, value))
                return;
            field = value;
            Log($"{what} = {value}");
        }
    }
}
