// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, coroutines): not the engine, only the members the game's scripts call.
// Host.cs runs the frames and the messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object other) => other is Object o ? this == o : base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        public static GameObject Instantiate(GameObject original, Transform parent) => Clone(original, parent, null);
        /// <summary>
        /// The rotation argument is ignored here, unlike Unity, which gives the copy that rotation;
        /// the copy keeps the original's local angles.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Clone(original, null, position);

        static GameObject Clone(GameObject original, Transform parent, Vector3? position)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            // References inside the copied hierarchy point at the copies, as Unity's do.
            foreach (Object o in map.Values)
            {
                if (!(o is Component c)) continue;
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(c) is Object value && map.TryGetValue(value, out Object mapped)) f.SetValue(c, mapped);
                    }
                }
            }
            copy.transform.SetParent(parent, false);
            if (position.HasValue) copy.transform.position = position.Value;
            Host.Activate(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag };
            go.activeSelf = source.activeSelf;
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localEulerAngles = source.transform.localEulerAngles;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private and non-serialized ones too, and
                // leaves arrays and lists shared with the original; Unity's Instantiate copies
                // only serialized fields and gives the copy its own collections.
                Component k = c.Copy();
                k.gameObject = go;
                if (k is MonoBehaviour m) m.awoken = m.queued = m.started = false;
                go.components.Add(k);
                Host.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in source.transform.children.ToArray())
            {
                CopyTree(child.gameObject, map).transform.SetParent(go.transform, false);
            }
            return go;
        }

        public static void Destroy(Object obj) => Host.DestroyNow(obj);
        public static void Destroy(Object obj, float t) => Host.After(t, () => Host.DestroyNow(obj));

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : (GameObject)target;
            // Any object in a hierarchy marks its root as kept here; Unity keeps only root objects
            // or components on them and warns otherwise.
            go.transform.root.gameObject.kept = true;
        }

        // Active objects only; the array has the asked-for element type, so "as GameObject[]" works.
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = (type == typeof(GameObject) ? Host.objects.Cast<Object>() : Host.components.Where(type.IsInstanceOfType))
                .Where(o => (o is GameObject g ? g : ((Component)o).gameObject).activeInHierarchy).ToArray();
            var array = Array.CreateInstance(type, found.Length);
            found.CopyTo(array, 0);
            return (Object[])array;
        }
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectsOfType(typeof(T)).FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab, kept;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        // Prefabs, kept outside the scene, are never active in the hierarchy.
        public bool activeInHierarchy => activeSelf && !destroyed
            && (transform.parent is null ? !prefab : transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            Collect(this, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, List<T> list)
        {
            if (!go.activeInHierarchy) return;
            list.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children) Collect(child.gameObject, list);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Host.components.Add(c);
            if (c is MonoBehaviour m && activeInHierarchy && !Host.loading) Host.Enable(m);
            return c;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            var wereOn = Host.Behaviours(this).Where(m => m.gameObject.activeInHierarchy && m.enabled && m.awoken).ToList();
            activeSelf = value;
            if (Host.loading) return;
            if (value) Host.Activate(this);
            else foreach (MonoBehaviour m in wereOn) Host.Send(m, "OnDisable");
        }

        // Calls the method on every script of this object that has it; nothing when none does.
        public void SendMessage(string methodName) => Send(methodName);
        public void SendMessage(string methodName, object value) => Send(methodName, value);
        /// <summary>
        /// A message no script answers is dropped silently here; Unity's SendMessage requires a
        /// receiver by default and logs an error without one.
        /// </summary>
        void Send(string methodName, params object[] args)
        {
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray()) Host.Send(m, methodName, args);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 euler;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        public Transform root => parent is null ? this : parent.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        // World position is the parent's world position plus the local one; rotation and scale of
        // the parents are not applied.
        public Vector3 position
        {
            get => parent is null ? localPosition : parent.position + localPosition;
            set => localPosition = parent is null ? value : value - parent.position;
        }
        public Vector3 localEulerAngles
        {
            get => new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));
            set => euler = value;
        }
        public Vector3 eulerAngles { get => localEulerAngles; set => localEulerAngles = value; }
        static float Wrap(float angle) => ((angle % 360f) + 360f) % 360f;

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
        }

        /// <summary>
        /// Angles are added per axis here instead of being composed as rotations as Unity does, so
        /// turning about two axes can end at other angles.
        /// </summary>
        public void Rotate(Vector3 eulers) => euler += eulers;
        public void Rotate(Vector3 axis, float angle) => euler += axis * angle;
        // The old two-argument form: turns about the object's own position, by an angle in radians.
        public void RotateAround(Vector3 axis, float angle) => Rotate(axis, angle * Mathf.Rad2Deg);
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy)
                {
                    if (value) Host.Enable(m); else Host.Send(m, "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, queued, started;

        public void Invoke(string methodName, float time) => Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Host.time + time });
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Host.time + time, repeat = repeatRate });
        public void CancelInvoke(string methodName) => Host.timers.RemoveAll(t => t.owner == this && t.method == methodName);

        // Runs at once up to its first yield, then on the frames and times it waits for.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            if (c.Step()) Host.routines.Add(c);
            return c;
        }

        public void StopAllCoroutines() => Host.routines.RemoveAll(c => c.owner == this);

        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double due;
        internal int dueFrame;

        internal bool Step()
        {
            if (!routine.MoveNext()) return false;
            // Only WaitForSeconds waits for time here; any other yielded value, a Coroutine
            // included, gets a one-frame wait, whereas Unity waits until a yielded coroutine
            // finishes.
            due = Host.time + (routine.Current is WaitForSeconds w ? w.seconds : 0);
            dueFrame = Host.frame + 1;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
