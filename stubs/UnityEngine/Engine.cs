// Stand-in for the Unity engine, not Unity: the frame loop the host steps, objects, components,
// Invoke and coroutines. Only the members the game and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The one static world: scene objects, timers and the frame step that the host drives.
    /// </summary>
    public static class Engine
    {
        class Timer { public MonoBehaviour owner; public string method; public IEnumerator routine; public GameObject destroy; public double due; public float rate = -1; public bool dead; }

        static readonly List<GameObject> objects = new();
        static readonly List<Timer> timers = new();
        static readonly Dictionary<string, Action> scenes = new();
        internal static string pendingScene;
        static GameObject mouseTarget;
        static bool wasHeld;

        /// <summary>Scaled time in seconds.</summary>
        public static double time { get; private set; }
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>Empties the world for a fresh start; PlayerPrefs are read again from their file.</summary>
        public static void Reset()
        {
            objects.Clear(); timers.Clear(); pendingScene = null; mouseTarget = null; wasHeld = false;
            time = 0; Time.timeScale = 1; AudioListener.volume = 1;
            Input.Release(); Input.acceleration = new Vector3(0, 0, 0);
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            PlayerPrefs.Reload(); AndroidStore.Paid = false;
        }

        public static void Register(string scene, Action build) => scenes[scene] = build;

        /// <summary>Takes an object tree out of the scene as a template for Instantiate.</summary>
        public static void MakePrefab(GameObject root)
        {
            foreach (var o in Tree(root)) objects.Remove(o);
        }

        internal static void Add(GameObject o) => objects.Add(o);

        /// <summary>Runs frames for the given seconds, 60 a second.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Step();
        }

        /// <summary>One frame: scene load, Start, mouse events, Update, timers, destructions.</summary>
        public static void Step()
        {
            if (pendingScene != null)
            {
                foreach (var o in objects) o.destroyed = true;
                objects.Clear(); timers.Clear(); mouseTarget = null;
                var build = scenes[pendingScene];
                pendingScene = null;
                build();
            }
            time += Time.timeScale / 60.0;
            foreach (var o in objects.Where(o => !o.started).ToList())
            {
                o.started = true;
                foreach (var a in o.GetComponents<AudioSource>()) if (a.playOnAwake) a.Play();
                // Start runs here on every MonoBehaviour, enabled or not, and Awake or OnEnable is
                // never called. Unity calls Awake on creation and delays Start until a behaviour
                // is enabled.
                foreach (var b in o.GetComponents<MonoBehaviour>()) Call(b, "Start");
            }
            Input.down = Input.held && !wasHeld;
            bool up = !Input.held && wasHeld;
            wasHeld = Input.held;
            if (Input.down && Camera.main is { } camera)
            {
                var p = camera.ScreenToWorldPoint(Input.mousePosition);
                mouseTarget = objects.Where(o => o.GetComponent<BoxCollider2D>() is { enabled: true } c && c.Holds(p))
                    .OrderBy(o => o.transform.position.z).FirstOrDefault();
                mouseTarget?.SendMessage("OnMouseDown", null);
            }
            if (up && mouseTarget != null)
            {
                mouseTarget.SendMessage("OnMouseUp", null);
                mouseTarget = null;
            }
            // Update is called on disabled behaviours too in this stub, unlike Unity, which skips
            // them.
            foreach (var o in objects.Where(o => o.started).ToList())
                foreach (var b in o.GetComponents<MonoBehaviour>()) Call(b, "Update");
            RunTimers();
            foreach (var o in objects.Where(o => o.dying).ToList())
                foreach (var d in Tree(o)) { d.destroyed = true; objects.Remove(d); }
        }

        static void RunTimers()
        {
            while (true)
            {
                Timer next = null;
                foreach (var t in timers)
                    if (!t.dead && t.due <= time + 1e-9 && (next == null || t.due < next.due)) next = t;
                if (next == null) break;
                if (next.destroy != null || next.owner.gameObject.destroyed)
                {
                    next.dead = true;
                    if (next.destroy != null) next.destroy.dying = true;
                }
                else if (next.routine != null)
                {
                    Resume(next);
                }
                else
                {
                    if (next.rate <= 0) next.dead = true; else next.due += next.rate;
                    Call(next.owner, next.method);
                }
            }
            timers.RemoveAll(t => t.dead);
        }

        static void Resume(Timer t)
        {
            // A yield of null waits 1/60 of scaled time here, so at timeScale 0 it never resumes.
            // In Unity it resumes on the next frame whatever the scale.
            if (t.routine.MoveNext()) t.due = time + (t.routine.Current is WaitForSeconds w ? w.seconds : 1 / 60.0);
            else t.dead = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) =>
            timers.Add(new Timer { owner = owner, method = method, due = time + delay, rate = rate });

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            foreach (var t in timers)
                if (t.owner == owner && t.routine == null && (method == null || t.method == method)) t.dead = true;
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var t = new Timer { owner = owner, routine = routine };
            timers.Add(t);
            Resume(t);
        }

        internal static void Destroy(Object obj, float delay)
        {
            var o = obj as GameObject ?? (obj as Component)?.gameObject;
            if (delay <= 0) o.dying = true;
            else timers.Add(new Timer { destroy = o, due = time + delay });
        }

        /// <summary>Calls a method by name, private ones too; nothing happens where it is missing.</summary>
        internal static object Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method is skipped silently here, whereas Unity logs an error for a failed
            // Invoke or an unanswered SendMessage.
            if (m == null) return null;
            return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }

        internal static IEnumerable<GameObject> Tree(GameObject root) =>
            new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));

        /// <summary>Clones an object tree with its components; references into the tree point into the clone.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            foreach (var o in Tree(original))
            {
                var copy = new GameObject(o == original ? o.name + "(Clone)" : o.name, false);
                map[o] = copy;
                foreach (var c in o.components) map[c] = (Object)Activator.CreateInstance(c.GetType());
            }
            foreach (var o in Tree(original))
            {
                var copy = (GameObject)map[o];
                foreach (var c in o.components)
                {
                    var cc = (Component)map[c];
                    // Every field, private and non-serialized ones included, is copied to the
                    // clone, whereas Unity's Instantiate copies only serialized fields.
                    for (var t = c.GetType(); t != typeof(object); t = t.BaseType)
                        foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(cc, Remap(f.GetValue(c), map));
                    copy.components.Add(cc);
                }
                copy.transform = (Transform)map[o.transform];
            }
            return (GameObject)map[original];
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (value is IList list && (value is Array || value.GetType().IsGenericType))
            {
                var copy = value is Array a ? (IList)Array.CreateInstance(a.GetType().GetElementType(), a.Length) : (IList)Activator.CreateInstance(value.GetType());
                for (int i = 0; i < list.Count; i++)
                    if (value is Array) copy[i] = Remap(list[i], map); else copy.Add(Remap(list[i], map));
                return copy;
            }
            return value;
        }
    }

    /// <summary>Stand-in for UnityEngine.Object: a name, Instantiate and Destroy.</summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject can be cloned here, and passing a component fails the cast. Unity
        /// instead clones the component's object and returns the matching component.
        /// </summary>
        public static Object Instantiate(Object original) => Engine.Clone((GameObject)original);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var o = Engine.Clone((GameObject)original);
            o.transform.position = position;
            o.transform.rotation = rotation;
            return o;
        }

        /// <summary>
        /// Destroyed objects still compare unequal to null here, since this Object defines no == of
        /// its own. In Unity a destroyed object equals null.
        /// </summary>
        public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
    }

    /// <summary>Stand-in for GameObject: a named holder of components, live in the scene once made.</summary>
    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        internal bool started, dying, destroyed;
        public Transform transform;

        public GameObject(string name) : this(name, true)
        {
            transform = AddComponent<Transform>();
        }

        internal GameObject(string name, bool _)
        {
            this.name = name;
            Engine.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

        public void SendMessage(string methodName, object value)
        {
            foreach (var b in GetComponents<MonoBehaviour>()) Engine.Call(b, methodName, value);
        }
    }

    /// <summary>Stand-in for Component: a part of a GameObject.</summary>
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    /// <summary>Stand-in for Behaviour: a component that can be switched off.</summary>
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>Stand-in for MonoBehaviour: Invoke by name, coroutines in scaled time.</summary>
    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.Cancel(this, null);
        public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);
        public void StartCoroutine(string methodName, object value) => Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName, value));
    }

    /// <summary>Stand-in for WaitForSeconds: a coroutine pause in scaled time.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
