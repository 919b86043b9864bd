// Stand-in for the Unity engine: the object tree (GameObject, Component, Transform), behaviours,
// coroutines and the frame loop that the host drives. No renderer: sizes, positions and colours
// are only stored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>The first component of type T on an object active in the hierarchy.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject g in GameObject.All)
                if (g.activeInHierarchy)
                    foreach (Component c in g.Components)
                        if (c is T t) return t;
            return null;
        }

        /// <summary>Copies the object with its components and children; the copy has no parent.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject kopya = new GameObject(original.name + "(Clone)");
            kopya.SetActive(original.activeSelf);
            kopya.transform.sizeDelta = original.transform.sizeDelta;
            kopya.transform.localPosition = original.transform.localPosition;
            foreach (Component c in original.Components)
            {
                if (c is Transform) continue;
                // The copy is shallow: a field that points at another object in the copied tree
                // still points at the original, whereas Unity points it at the matching clone.
                Component yeni = c.Copy();
                yeni.gameObject = kopya;
                // Awake of the clone waits for the next Engine.Frame in this stub, while Unity
                // runs Awake on an active clone inside Instantiate itself.
                if (yeni is MonoBehaviour m) m.ResetLifecycle();
                kopya.Components.Add(yeni);
            }
            foreach (Transform cocuk in original.transform.Children.ToArray())
                Instantiate(cocuk.gameObject).transform.SetParent(kopya.transform, false);
            return kopya;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> Components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            Components.Add(transform);
            All.Add(this);
        }

        public RectTransform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes in this stub: activating runs no Awake at once, unlike Unity, and
        /// coroutines of a deactivated object end only at the next frame.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            Components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in Components)
                if (c is T t) return t;
            return null;
        }

        /// <summary>Active objects only, by name.</summary>
        public static GameObject Find(string name)
        {
            // A name containing '/' is compared whole in this stub, while Unity's GameObject.Find
            // reads it as a path.
            foreach (GameObject g in All)
                if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public RectTransform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        /// <summary>The object itself first, then its active children depth first.</summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T t = GetComponent<T>();
            if (t != null) return t;
            foreach (Transform cocuk in transform.Children)
                if (cocuk.gameObject.activeInHierarchy && (t = cocuk.GetComponentInChildren<T>()) != null) return t;
            return null;
        }

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> Children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        /// <summary>
        /// position is just the local position in this stub, with parents ignored, unlike Unity,
        /// where it is the world position.
        /// </summary>
        public Vector3 position { get => localPosition; set => localPosition = value; }

        public int childCount => Children.Count;
        public Transform GetChild(int index) => Children[index];

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            // worldPositionStays is ignored and the local position is kept, while Unity, given
            // true, changes the local position so the world position stays the same.
            parent?.Children.Remove(this);
            parent = p;
            p?.Children.Add(this);
        }

        /// <summary>Direct children only, inactive ones too.</summary>
        public Transform Find(string n)
        {
            // Only an exact child name matches in this stub, while Unity's Transform.Find also
            // follows a '/' path down the children.
            foreach (Transform c in Children)
                if (c.gameObject.name == n) return c;
            return null;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool Awoken, Started;

        internal void ResetLifecycle() { Awoken = false; Started = false; }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            Engine.Coroutines.Add(c);
            c.Step();
            return c;
        }

        static readonly Dictionary<(Type, string), MethodInfo> metotlar = new Dictionary<(Type, string), MethodInfo>();

        internal void Call(string method)
        {
            if (!metotlar.TryGetValue((GetType(), method), out MethodInfo m))
                metotlar[(GetType(), method)] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            // As in the engine, an exception is logged and the frame goes on.
            try { m?.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.Log("Exception: " + e.InnerException); }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    /// <summary>
    /// A running coroutine: a stack of nested IEnumerators. null or a plain object waits a frame,
    /// WaitForSeconds waits game time, WWW waits until its request is done.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour Owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        float until = -1;
        WWW www;
        internal int StartedFrame;
        internal bool Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            stack.Push(routine);
            StartedFrame = Engine.FrameCount;
        }

        internal void Step()
        {
            if (Time.time < until) return;
            www?.Wait();
            www = null;
            until = -1;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool devam;
                // As in the engine, an exception is logged and ends the coroutine.
                try { devam = top.MoveNext(); }
                catch (Exception e) { Debug.Log("Exception: " + e); break; }
                if (!devam) { stack.Pop(); continue; }
                object o = top.Current;
                if (o is IEnumerator nested) { stack.Push(nested); continue; }
                if (o is WaitForSeconds w) until = Time.time + w.Seconds;
                if (o is WWW web) www = web;
                return;
            }
            Done = true;
        }
    }

    /// <summary>
    /// The host's side of the engine: runs frames of a fixed 1/60 s and resets the scene.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static int FrameCount;

        /// <summary>Awake once, Start once before the first Update, Update, then coroutines.</summary>
        public static void Frame()
        {
            Time.time = FrameCount / 60f;
            List<MonoBehaviour> liste = new List<MonoBehaviour>();
            foreach (GameObject g in GameObject.All.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.Components.ToArray())
                        if (c is MonoBehaviour m) liste.Add(m);
            foreach (MonoBehaviour m in liste)
                if (!m.Awoken) { m.Awoken = true; m.Call("Awake"); }
            foreach (MonoBehaviour m in liste)
                if (!m.Started && m.enabled && m.gameObject.activeInHierarchy) { m.Started = true; m.Call("Start"); }
            foreach (MonoBehaviour m in liste)
                if (m.Started && m.enabled && m.gameObject.activeInHierarchy) m.Call("Update");
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (!c.Owner.gameObject.activeInHierarchy) c.Done = true;
                else if (c.StartedFrame < FrameCount) c.Step();
            }
            Coroutines.RemoveAll(c => c.Done);
            Input.EndFrame();
            FrameCount++;
        }

        /// <summary>Runs frames for the given seconds of game time.</summary>
        public static void Run(double seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
        }

        /// <summary>Empties the scene, the clock, input, log and the quit flag.</summary>
        public static void Reset()
        {
            GameObject.All.Clear();
            Coroutines.Clear();
            FrameCount = 0;
            Time.time = 0;
            Input.EndFrame();
            Debug.Lines.Clear();
            Application.QuitRequested = false;
            PlayerPrefs.Reset();
        }
    }
}
