// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): objects and components, messages, coroutines and Invoke, all run by
// EngineHost. Only what the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Removes a GameObject (with its children) or a component at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) EngineHost.toDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // For a child object this marks its root as kept, unlike Unity, which accepts only
            // root objects and otherwise just warns.
            if (go) go.transform.root.gameObject.keep = true;
        }

        /// <summary>The first component of type T on an active object.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return EngineHost.objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components).OfType<T>().Where(c => !c.destroyed).ToArray();
        }

        /// <summary>Copies the object with its children and components, active, named "name(Clone)".
        /// Fields that point inside the original point at the copies.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copies wait in pendingAwake for the next EngineHost.Frame, unlike Unity, which
            // runs Awake on an active copy before Instantiate returns.
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, map);
            foreach (Component c in map.Values.OfType<Component>()) RemapFields(c, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // The copy is always made active, unlike Unity, where a copy of an inactive original
            // stays inactive.
            copy.SetActive(true);
            return copy;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name, original.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            copy.tag = original.tag;
            copy.active = original.active;
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private and non-serialized ones too, and
                // shares lists and other reference fields with the original, unlike Unity, which
                // copies only serialized fields and gives the copy its own lists.
                Component clone = (Component)c.MemberwiseClone();
                clone.awoken = clone.started = false;
                clone.gameObject = copy;
                clone.Cloned();
                copy.components.Add(clone);
                EngineHost.pendingAwake.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children.ToList())
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only single Object fields and Object arrays are redirected to the copies;
                    // Object references held in a List still point at the original, unlike Unity.
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped))
                        f.SetValue(c, mapped);
                    else if (f.GetValue(c) is Object[] array && array.Any(e => e != null && map.ContainsKey(e)))
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] != null && map.TryGetValue(copy[i], out Object m)) copy[i] = m;
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool keep;
        public string tag = "Untagged";

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            EngineHost.objects.Add(this);
            foreach (Type t in components.Where(t => t != typeof(RectTransform))) AddComponent(t);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            var before = transform.Tree().Where(o => o.activeInHierarchy).ToList();
            // Deactivating sends no OnDisable, unlike Unity; it only stops the coroutines of the
            // objects that were active.
            active = value;
            if (value)
            {
                foreach (GameObject o in transform.Tree().Where(o => o.activeInHierarchy).Except(before))
                    foreach (Behaviour b in o.components.OfType<Behaviour>().Where(b => b.awoken && b.enabled).ToList())
                        EngineHost.Send(b, "OnEnable");
            }
            else
                EngineHost.routines.RemoveAll(r => before.Contains(r.owner.gameObject));
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            EngineHost.pendingAwake.Add(c);
            return c;
        }

        Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public T GetComponent<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        }

        /// <summary>Depth first: this object, then its active children.</summary>
        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
                if (child.gameObject.activeInHierarchy)
                {
                    T found = child.gameObject.GetComponentInChildren<T>();
                    if (found != null) return found;
                }
            return default(T);
        }

        /// <summary>
        /// Matches the whole name only, unlike Unity, where a name holding '/' is followed as a
        /// path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return EngineHost.objects.FirstOrDefault(o => !o.destroyed && o.activeInHierarchy && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.objects.Where(o => !o.destroyed && o.activeInHierarchy && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        /// <summary>Called on a copy made by Instantiate, to copy what it must not share.</summary>
        internal virtual void Cloned() { }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                bool wasOff = !isEnabled;
                isEnabled = value;
                // Only turning on sends a message; setting enabled to false sends no OnDisable,
                // unlike Unity.
                if (wasOff && value && awoken && gameObject.activeInHierarchy) EngineHost.Send(this, "OnEnable");
            }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal int readyFrame;
        internal double until;
        internal bool realtime;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StartCoroutine(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            var routine = (IEnumerator)m.Invoke(this, value == null ? null : new[] { value });
            return StartCoroutine(routine, methodName);
        }

        Coroutine StartCoroutine(IEnumerator routine, string name)
        {
            var c = new Coroutine { owner = this, routine = routine, name = name };
            EngineHost.routines.Add(c);
            EngineHost.Step(c);
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            EngineHost.routines.RemoveAll(c => c.owner == this && c.name == methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            EngineHost.routines.RemoveAll(c => c.owner == this && c.routine == routine);
        }

        public void StopAllCoroutines()
        {
            EngineHost.routines.RemoveAll(c => c.owner == this);
        }

        /// <summary>Calls the named method after that many seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            EngineHost.invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, at = Time.timeAsDouble + time });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// Takes one type, unlike Unity's RequireComponent, which also has constructors for two or
    /// three types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class HideInInspector : Attribute { }
}
