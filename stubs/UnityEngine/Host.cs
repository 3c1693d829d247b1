// Not part of Unity: the stand-in engine's loop, which the host program (play/) drives in place of
// the Unity player. It keeps the scene list and the objects, runs frames of a fixed 1/60 s step,
// delivers the messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable,
// OnDestroy), Invoke timers, coroutines and tweens, and loads scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public const float step = 1f / 60f;
        public static double time;
        public static int frame;

        // Scene list by build index: the name and the builder that creates the scene's objects.
        public static Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        public static Scene activeScene;
        internal static int? pendingLoad;
        internal static bool loading;

        // What the player does: set by the host around a frame.
        public static bool mouseDown;
        public static float mouseX;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
        public static readonly Dictionary<string, string> secureSettings = new Dictionary<string, string>();
        public static bool quit;
        public static string prefsPath = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

        internal static readonly List<GameObject> objects = new List<GameObject>();
        public static IEnumerable<GameObject> SceneObjects => objects.Where(g => !g.transform.root.gameObject.prefab).ToArray();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        internal static readonly List<Action> tickers = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public Action action;
            public double due;
            public float repeat;
        }

        // Back to a new start: no objects, no timers, normal time, online, not Android.
        public static void Reset()
        {
            foreach (GameObject go in objects.Where(g => g.transform.parent is null).ToArray()) DestroyNow(go);
            timers.Clear();
            routines.Clear();
            pendingStarts.Clear();
            pendingLoad = null;
            time = 0;
            frame = 0;
            Time.timeScale = 1;
            mouseDown = false;
            mouseX = 0;
            keys.Clear();
            keysBefore.Clear();
            secureSettings.Clear();
            quit = false;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        // A prefab: kept outside the scene, it gets no messages until it is instantiated.
        public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

        public static void Frame()
        {
            float dt = Time.deltaTime;
            frame++;
            time += dt;
            RunStarts();
            // FixedUpdate runs exactly once in each frame with time passing, whereas Unity calls
            // it on its own fixed interval, 0.02 s by default, which can give zero or several
            // calls in one frame.
            if (dt > 0) Each("FixedUpdate");
            Each("Update");
            foreach (Action tick in tickers.ToArray()) tick();
            RunTimers();
            Each("LateUpdate");
            keysBefore = new HashSet<KeyCode>(keys);
            LoadPending();
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0 && !quit; i--) Frame();
        }

        // Sends a message to every active script that has it, as the mouse events are sent.
        public static void Broadcast(string message)
        {
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().Where(m => m.enabled && m.gameObject.activeInHierarchy).ToArray()) Send(m, message);
        }

        public static void LoadPending()
        {
            if (pendingLoad is int index) Load(index);
        }

        static void Load(int index)
        {
            pendingLoad = null;
            foreach (GameObject go in objects.Where(g => g.transform.parent is null && !g.kept).ToArray()) DestroyNow(go);
            activeScene = new Scene { name = scenes[index].name, buildIndex = index };
            Console.WriteLine("scene " + activeScene.name);
            loading = true;
            try { scenes[index].build(); }
            finally { loading = false; }
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().Where(m => !m.awoken && m.gameObject.activeInHierarchy).ToArray()) Enable(m);
        }

        internal static void Send(MonoBehaviour m, string message, params object[] args)
        {
            if (m.destroyed) return;
            Type type = m.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
                methods[(type, message)] = method;
            }
            try { method?.Invoke(m, args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }

        // Awake on first activation, then OnEnable, and Start before the object's first Update.
        internal static void Enable(MonoBehaviour m)
        {
            if (!m.awoken)
            {
                m.awoken = true;
                Send(m, "Awake");
            }
            if (!m.enabled || !m.gameObject.activeInHierarchy) return;
            Send(m, "OnEnable");
            if (!m.started && !m.queued)
            {
                m.queued = true;
                pendingStarts.Add(m);
            }
        }

        internal static IEnumerable<MonoBehaviour> Behaviours(GameObject root) =>
            components.OfType<MonoBehaviour>().Where(m => Under(m.transform, root.transform)).ToArray();

        static bool Under(Transform t, Transform root) => t == root || (t.parent != null && Under(t.parent, root));

        // Scripts of a newly active hierarchy, in the order they were created.
        internal static void Activate(GameObject root)
        {
            if (!root.activeInHierarchy) return;
            foreach (MonoBehaviour m in Behaviours(root)) if (m.gameObject.activeInHierarchy) Enable(m);
        }

        static void RunStarts()
        {
            while (pendingStarts.Count > 0)
            {
                var list = pendingStarts.ToArray();
                pendingStarts.Clear();
                foreach (MonoBehaviour m in list)
                {
                    m.queued = false;
                    if (m.destroyed || !m.enabled || !m.gameObject.activeInHierarchy) continue;
                    m.started = true;
                    Send(m, "Start");
                }
            }
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().Where(m => m.started).ToArray())
            {
                if (!m.destroyed && m.enabled && m.gameObject.activeInHierarchy) Send(m, message);
            }
        }

        internal static void After(float seconds, Action action) => timers.Add(new Timer { action = action, due = time + seconds });

        static void RunTimers()
        {
            const double late = 1e-6;
            foreach (Timer t in timers.ToArray())
            {
                if (t.owner is object && t.owner.destroyed) { timers.Remove(t); continue; }
                if (time + late < t.due) continue;
                if (t.repeat > 0) t.due += t.repeat; else timers.Remove(t);
                if (t.action != null) t.action(); else Send(t.owner, t.method);
            }
            foreach (Coroutine c in routines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { routines.Remove(c); continue; }
                if (frame < c.dueFrame || time + late < c.due) continue;
                if (!c.Step()) routines.Remove(c);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyNow(c);
                go.transform.SetParent(null, false);
                objects.Remove(go);
                go.destroyed = true;
                return;
            }
            var component = (Component)obj;
            // Only OnDestroy is sent, and only to scripts that had Awake. Unity also sends
            // OnDisable first to an enabled script on an active object that is destroyed.
            if (component is MonoBehaviour m && m.awoken) Send(m, "OnDestroy");
            component.destroyed = true;
            component.gameObject.components.Remove(component);
            components.Remove(component);
        }
    }
}
