// Stand-in for the Unity engine (UnityEngine): objects, components and the frame loop, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o && this == o; }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Clones a GameObject with copies of its components and children; given a component, returns the clone's one.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is Component c)
                return (T)(Object)Clone(c.gameObject, null).GetComponent(c.GetType());
            return (T)(Object)Clone((GameObject)(Object)original, null);
        }

        static GameObject Clone(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.activeSelf = original.activeSelf;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.parent = parent;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                // This is a shallow copy, so fields holding lists or Serializable class instances
                // still point at the original's objects. Unity's Instantiate gives the clone its
                // own copies and redirects references to the original's children onto the clone's.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour m) m.started = false;
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children.ToArray())
                Clone(child.gameObject, copy.transform);
            foreach (Component c in copy.components) Engine.Call(c, "Awake");
            return copy;
        }

        /// <summary>Destroyed at the end of the frame.</summary>
        public static void Destroy(Object obj) { Engine.toDestroy.Add(obj); }

        public static void DestroyImmediate(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyImmediate(child.gameObject);
                go.transform.parent = null;
                foreach (Component c in go.components) c.destroyed = true;
                Engine.objects.Remove(go);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        /// <summary>Nothing to do: no scene is ever unloaded.</summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; internal set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
        /// scripts when it is switched, which this stub never does.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Fills null [Serializable] class fields as Unity's serializer does, then calls Awake.</summary>
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(c) == null && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && f.FieldType != typeof(string))
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            components.Add(c);
            // Awake runs at once even when the object or a parent is inactive. Unity waits until
            // the object first becomes active in the hierarchy.
            Engine.Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        internal Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        /// <summary>Calls the named method on every script of this object, as a tap on a button does.</summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray())
                received |= Engine.Call(m, methodName);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>This object's and its active children's components.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            if (!go.activeSelf) return;
            found.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children) Collect(child.gameObject, found);
        }

        public static GameObject Find(string name)
        {
            // Only an exact name match is found. Unlike Unity, a name containing '/' is not read
            // as a path through the hierarchy.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls the named method once that much frame time has passed.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }

        /// <summary>Runs to the first yield at once, then one step a frame.</summary>
        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)Engine.Find(GetType(), methodName).Invoke(this, null);
            var entry = (this, routine);
            if (Engine.Step(entry)) Engine.coroutines.Add(entry);
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform mParent;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return mParent; }
            set
            {
                if ((object)mParent != null) mParent.children.Remove(this);
                mParent = value;
                // The local position is kept when the parent changes. Unity's parent setter keeps
                // the world position instead and recomputes the local one.
                if ((object)value != null) value.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Parent rotation and scale are ignored here, so the world position is just the sum of
            // the local positions up the chain. Unity applies each parent's rotation and scale.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    /// <summary>For the host only, in place of the Unity player: runs frames and clears the scene.</summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>One frame: Start for new scripts, Update, due Invokes, coroutine steps, then the frame's Destroys.</summary>
        public static void RunFrame()
        {
            Time.deltaTime = 1f / 60;
            Time.time += Time.deltaTime;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour m in live.Where(m => m.enabled && !m.started))
            {
                m.started = true;
                Call(m, "Start");
            }
            foreach (MonoBehaviour m in live.Where(m => m.started && m.enabled && m != null && m.gameObject.activeInHierarchy))
                Call(m, "Update");
            foreach (var due in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (due.owner != null) Call(due.owner, due.method);
            }
            foreach (var entry in coroutines.ToList())
                if (entry.owner == null || !(entry.routine.Current is WWW www && !www.isDone) && !Step(entry))
                    coroutines.Remove(entry);
            foreach (Object obj in toDestroy.ToList()) Object.DestroyImmediate(obj);
            toDestroy.Clear();
        }

        /// <summary>Destroys every object, for a fresh start.</summary>
        public static void Clear()
        {
            foreach (GameObject go in objects.ToList()) Object.DestroyImmediate(go);
            invokes.Clear();
            coroutines.Clear();
            toDestroy.Clear();
        }

        internal static MethodInfo Find(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; t != typeof(Object) && method == null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = method;
            }
            return method;
        }

        /// <summary>Calls a script's method by name; an exception is logged, as the player does, and stops only that call.</summary>
        internal static bool Call(Component target, string name)
        {
            MethodInfo method = Find(target.GetType(), name);
            if (method == null) return false;
            try { method.Invoke(target, null); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
            return true;
        }

        internal static bool Step((MonoBehaviour owner, IEnumerator routine) entry)
        {
            try { return entry.routine.MoveNext(); }
            catch (Exception e) { Console.Error.WriteLine(e); return false; }
        }
    }
}
