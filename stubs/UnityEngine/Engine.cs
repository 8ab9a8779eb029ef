// A plain stand-in for the Unity engine, which is not here: its objects, components and scene,
// and the engine's loop (Awake, OnEnable, Start, Update, coroutines and messages), so that the
// scripts of src/ run for real. Engine is the host's side: the example and the tests build a
// scene, step game time and say whether the pointer is over the UI.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static double now;
        public static bool pointerOverUI;

        /// <summary>Starts a new empty scene: no objects, no coroutines, game time 0, no input.</summary>
        public static void NewScene()
        {
            objects.Clear();
            routines.Clear();
            now = 0;
            pointerOverUI = false;
            Input.mousePosition = Vector3.zero;
            Input.touches = new Touch[0];
        }

        /// <summary>One frame: game time moves on, new scripts Start, active scripts Update, and
        /// the coroutines whose wait is over resume.</summary>
        public static void Step(float seconds)
        {
            now += seconds;
            var due = routines.Where(r => r.at <= now).ToList();
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Scripts()).Where(s => s.awoken).ToList();
            foreach (var s in live.Where(s => !s.started))
            {
                s.started = true;
                Call(s, "Start");
            }
            foreach (var s in live.Where(Alive)) Call(s, "Update");
            foreach (var r in due)
            {
                routines.Remove(r);
                if (Alive(r.owner)) Resume(r);
            }
        }

        static bool Alive(MonoBehaviour s) => !s.destroyed && !s.gameObject.destroyed && s.gameObject.activeInHierarchy;

        internal static void Enable(MonoBehaviour s)
        {
            if (!s.awoken)
            {
                s.awoken = true;
                Call(s, "Awake");
            }
            Call(s, "OnEnable");
        }

        /// <summary>Calls a script's method by name, public or private, with the value when it
        /// takes one, as the engine sends its messages.</summary>
        internal static void Call(MonoBehaviour s, string name, object value = null)
        {
            for (var t = s.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null) continue;
                m.Invoke(s, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
                return;
            }
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            Resume(c);
            return c;
        }

        static void Resume(Coroutine c)
        {
            if (!c.routine.MoveNext()) return;
            c.at = now + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(c);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double at;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time => (float)Engine.now;
    }

    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        /// <summary>Clones a GameObject with its scripts' field values and its children.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject is accepted here, so passing a component throws an
            // InvalidCastException, unlike Unity, where Instantiate also clones a component
            // together with its object.
            return ((GameObject)original).Clone(null, position, original.name + "(Clone)");
        }

        /// <summary>
        /// The object or component goes at once and no OnDestroy is called, unlike Unity, which
        /// destroys at the end of the frame and calls OnDestroy on its scripts.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) go.Remove();
            if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        internal Object Copy() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Turning off calls no OnDisable, and turning on enables only this object's own scripts
        /// and not those of its children, unlike Unity, which sends OnDisable and OnEnable through
        /// the whole hierarchy.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) foreach (var s in Scripts()) Engine.Enable(s);
        }

        internal List<MonoBehaviour> Scripts() => components.OfType<MonoBehaviour>().ToList();

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour s && active) Engine.Enable(s);
            return c;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>Calls the named method on each script of an active object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped in silence, unlike Unity, whose SendMessage
            // logs an error by default when there is no receiver.
            if (!activeInHierarchy) return;
            foreach (var s in Scripts()) Engine.Call(s, methodName, value);
        }

        internal GameObject Clone(Transform parent, Vector3 local, string name)
        {
            var copy = new GameObject(name) { tag = tag, layer = layer, active = false };
            copy.transform.SetParent(parent);
            copy.transform.local = local;
            copy.transform.localScale = transform.localScale;
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.Copy();
                k.gameObject = copy;
                if (k is MonoBehaviour s) s.awoken = s.started = false;
                copy.components.Add(k);
            }
            foreach (var child in transform.children.ToList()) child.gameObject.Clone(copy.transform, child.local, child.gameObject.name);
            copy.SetActive(active);
            return copy;
        }

        internal void Remove()
        {
            destroyed = true;
            Engine.objects.Remove(this);
            transform.parent?.children.Remove(transform);
            foreach (var child in transform.children.ToList()) child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
    }

    /// <summary>Position is the parent's position plus a local offset; there is no rotation, and
    /// scale does not carry to the children.</summary>
    public class Transform : Component
    {
        internal Vector3 local;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Transform parent => parentTransform;

        public void SetParent(Transform p)
        {
            var world = position;
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            position = world;
        }

        public Transform GetChild(int index) => children[index];
        public Vector3 TransformDirection(Vector3 direction) => direction;
    }
}
