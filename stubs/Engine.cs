// Stand-in for the Unity engine (not the engine itself): the objects, components and frame loop that
// the game scripts use, with a frame step and a reset for the example and the tests. No renderer,
// physics or audio device. Transforms are plain: a world value is the parent's world value plus the
// local one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a GameObject can be cloned in this stub, and a component passed in throws an
        /// InvalidCastException. Unity instead clones the component's object and returns the copy
        /// of that component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)Engine.Clone((GameObject)(Object)original, null, original.name + "(Clone)");
        }

        // Takes the object out of the world; null is ignored.
        public static void Destroy(Object obj)
        {
            // Removal takes effect at once in this stub, while Unity waits until after the current
            // frame's update loop before it destroys the object.
            if (obj is GameObject go) Engine.Remove(go);
            else if (obj is Component c) c.Detach();
        }

        internal object Copy() { return MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, where Unity gives a plain Transform
            // to objects outside a canvas.
            var rect = new RectTransform();
            rect.gameObject = this;
            components.Add(rect);
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// Only the flag changes in this stub, while Unity also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Call(c, "Awake");
            return c;
        }

        // Active objects only, by name or by a path such as "Parent/Child".
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            foreach (var go in Engine.objects)
            {
                if (!go.activeInHierarchy) continue;
                var t = go.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == parts[i]) { t = t.parent; i--; }
                if (i < 0) return go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool removed;
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal void Detach()
        {
            removed = true;
            gameObject?.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Pending(this, methodName, Time.time + time)); }

        /// <summary>
        /// Unity refuses to start a coroutine on an inactive object and stops running ones when
        /// their object is deactivated. Here Resume keeps the routine queued until the object is
        /// active again, and no Coroutine handle is returned.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
    }

    public class Transform : Component
    {
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set
            {
                parentT?.children.Remove(this);
                parentT = value;
                parentT?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }

        public Vector3 eulerAngles
        {
            get { return parentT == null ? localEulerAngles : parentT.eulerAngles + localEulerAngles; }
            set { localEulerAngles = parentT == null ? value : value - parentT.eulerAngles; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // A direct child by name, hidden ones too.
        public Transform Find(string childName) { return children.FirstOrDefault(c => c.gameObject.name == childName); }

        public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI);
            eulerAngles = new Vector3(pitch, yaw, 0);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);

        // The position relative to the anchor, a point of the parent's rect (anchorMin = anchorMax).
        public Vector2 anchoredPosition
        {
            get { Vector2 a = AnchorPoint(); return new Vector2(localPosition.x - a.x, localPosition.y - a.y); }
            set { Vector2 a = AnchorPoint(); localPosition = new Vector3(value.x + a.x, value.y + a.y, localPosition.z); }
        }

        Vector2 AnchorPoint()
        {
            Vector2 size = parent is RectTransform p ? p.sizeDelta : new Vector2(0, 0);
            return new Vector2((anchorMax.x - 0.5f) * size.x, (anchorMax.y - 0.5f) * size.y);
        }
    }

    public class WaitForEndOfFrame { }

    // The world and its frame loop: Start once before the first Update while active, Update each
    // frame while active, then due Invokes and coroutine steps, OnGUI, and end-of-frame coroutines.
    public static class Engine
    {
        internal struct Pending
        {
            public MonoBehaviour target; public string method; public float time;
            public Pending(MonoBehaviour target, string method, float time) { this.target = target; this.method = method; this.time = time; }
        }

        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        static List<(MonoBehaviour, IEnumerator)> nextFrame = new List<(MonoBehaviour, IEnumerator)>();
        static List<(MonoBehaviour, IEnumerator)> endOfFrame = new List<(MonoBehaviour, IEnumerator)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double clock;

        public static IEnumerable<GameObject> Objects { get { return objects; } }

        // Empties the world and the stand-ins' records.
        public static void Reset()
        {
            objects.Clear(); invokes.Clear(); nextFrame.Clear(); endOfFrame.Clear();
            clock = 0; Time.time = 0; Time.deltaTime = 0;
            Random.InitState(0);
            GUI.labels.Clear();
            Application.OpenedURLs.Clear();
            SPShareUtility.Shared.Clear(); GoogleAnalytics.Events.Clear(); ADNW_Manager.Calls.Clear();
            Application.platform = RuntimePlatform.Android;
            TouchScreenKeyboard.visible = false;
            EventSystems.EventSystem.current.currentSelectedGameObject = null;
        }

        // Runs frames at 60 a second.
        public static void Step(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++) Frame();
        }

        static bool Live(Component c) { return !c.removed && c.gameObject.activeInHierarchy && !(c is Behaviour b && !b.enabled); }

        static void Frame()
        {
            clock += FrameTime;
            Time.time = (float)clock;
            Time.deltaTime = FrameTime;
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours)
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours)
                if (b.started && Live(b)) Call(b, "Update");

            var due = invokes.Where(p => p.time <= Time.time + 1e-4f).OrderBy(p => p.time).ToList();
            foreach (var p in due)
            {
                invokes.Remove(p);
                if (!p.target.removed && p.target.gameObject.activeInHierarchy) Call(p.target, p.method);
            }

            var steps = nextFrame; nextFrame = new List<(MonoBehaviour, IEnumerator)>();
            foreach (var (b, r) in steps) Resume(b, r);

            GUI.labels.Clear();
            foreach (var b in behaviours) if (b.started && Live(b)) Call(b, "OnGUI");

            var ends = endOfFrame; endOfFrame = new List<(MonoBehaviour, IEnumerator)>();
            foreach (var (b, r) in ends) Resume(b, r);
        }

        // Runs a coroutine to its next yield; it waits while its object is inactive.
        internal static void Resume(MonoBehaviour b, IEnumerator routine)
        {
            if (b.removed) return;
            if (!b.gameObject.activeInHierarchy) { nextFrame.Add((b, routine)); return; }
            if (!routine.MoveNext()) return;
            if (routine.Current is WaitForEndOfFrame) endOfFrame.Add((b, routine));
            else nextFrame.Add((b, routine));
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        internal static void Call(Component c, string name, object arg = null)
        {
            var m = Method(c.GetType(), name);
            if (m == null) return;
            var ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
                args = new[] { ps[0].ParameterType == typeof(int) ? (int)Convert.ToSingle(arg) : ps[0].ParameterType == typeof(float) ? Convert.ToSingle(arg) : arg };
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        // A message by method name to every component of an active object, private methods too.
        public static void SendMessage(GameObject target, string method, object arg = null)
        {
            // A method name that no component declares is passed over without a word in this stub,
            // while Unity's default option logs an error when a message finds no receiver.
            if (target == null || !target.activeInHierarchy) return;
            foreach (var c in target.components.ToList()) Call(c, method, arg);
        }

        internal static GameObject Clone(GameObject original, Transform parent, string name)
        {
            var go = new GameObject(name);
            go.active = original.active;
            go.transform.parent = parent;
            var from = original.transform; var to = go.transform;
            to.localPosition = from.localPosition; to.localEulerAngles = from.localEulerAngles; to.localScale = from.localScale;
            ((RectTransform)to).sizeDelta = ((RectTransform)from).sizeDelta;
            foreach (var c in original.components.Skip(1))
            {
                var copy = (Component)c.Copy();
                copy.gameObject = go;
                if (copy is MonoBehaviour mb) mb.started = false;
                go.components.Add(copy);
                Call(copy, "Awake");
            }
            foreach (var child in from.children.ToList()) Clone(child.gameObject, to, child.gameObject.name);
            return go;
        }

        internal static void Remove(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
            go.transform.parent = null;
            foreach (var c in go.components) c.removed = true;
            objects.Remove(go);
        }
    }
}
