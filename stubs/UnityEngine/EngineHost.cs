// Stand-in for the Unity engine's player loop. The host API for the example and the tests:
//   EngineHost.RegisterScene(name, build)  adds a scene to the build order (index = order added);
//                                          build creates the scene's objects in code.
//   EngineHost.Frame()                     runs one frame of 1/30 s real time.
//   EngineHost.Run(seconds)                runs frames for that many real seconds.
//   EngineHost.HoldKey(key)                holds a key during the next frame.
//   EngineHost.Reset()                     empties the engine: objects, scenes, time, input.
//   EngineHost.Objects                     the live objects, for showing them.
//   EngineHost.SceneLoads                  how many scene loads have taken effect.
// A frame: new components get Awake and OnEnable, then Start, Update, due Invokes and coroutines,
// physics, animators, destruction, and last a pending scene load. An exception in a message,
// coroutine or Invoke is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Every frame advances time by exactly this amount, unlike Unity, where frame time follows
        /// the real frame rate.
        /// </summary>
        public const float FrameSeconds = 1f / 30f;

        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> pendingAwake = new List<Component>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<string> sceneNames = new List<string>();
        static readonly List<Action> sceneBuilds = new List<Action>();
        internal static int pendingScene = -1;
        internal static string activeScene = "";
        internal static int frameCount;
        public static bool QuitRequested;
        public static int SceneLoads { get; private set; }

        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed); } }

        public static void RegisterScene(string name, Action build)
        {
            sceneNames.Add(name);
            sceneBuilds.Add(build);
        }

        public static void Reset()
        {
            objects.Clear(); pendingAwake.Clear(); routines.Clear(); invokes.Clear(); toDestroy.Clear();
            sceneNames.Clear(); sceneBuilds.Clear();
            pendingScene = -1; activeScene = ""; frameCount = 0; QuitRequested = false; SceneLoads = 0;
            Time.Reset(); Input.held.Clear(); Physics.overlaps.Clear();
        }

        public static void HoldKey(KeyCode key) { Input.held.Add(key); }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameSeconds); i++) Frame();
        }

        public static void Frame()
        {
            frameCount++;
            Time.Advance(FrameSeconds);

            // Awake and OnEnable run here at the start of the next frame once the object is
            // active, unlike Unity, which calls Awake on an active object inside AddComponent or
            // Instantiate.
            foreach (Component c in pendingAwake.ToList())
                if (c.destroyed) pendingAwake.Remove(c);
                else if (c.gameObject.activeInHierarchy)
                {
                    pendingAwake.Remove(c);
                    c.awoken = true;
                    Send(c, "Awake");
                    if (!(c is Behaviour b) || b.enabled) Send(c, "OnEnable");
                }
            foreach (MonoBehaviour m in Running().Where(m => !m.started).ToList())
            {
                m.started = true;
                Send(m, "Start");
            }
            foreach (MonoBehaviour m in Running().Where(m => m.started).ToList()) Send(m, "Update");

            foreach (Invocation i in invokes.Where(i => i.at <= Time.timeAsDouble + 1e-6).ToList())
            {
                invokes.Remove(i);
                if (i.owner) Send(i.owner, i.method);
            }
            foreach (Coroutine c in routines.ToList())
                if (routines.Contains(c) && c.readyFrame <= frameCount &&
                    (c.realtime ? Time.realtimeAsDouble : Time.timeAsDouble) + 1e-6 >= c.until)
                    Step(c);

            // Physics is stepped once per frame after Update, unlike Unity, which steps it with
            // FixedUpdate on a fixed timestep before Update.
            Physics.Step();
            foreach (Animator a in Live<Animator>().Where(a => a.enabled).ToList()) a.Tick();

            foreach (Object o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
            Input.held.Clear();
            if (pendingScene >= 0) LoadNow();
        }

        internal static IEnumerable<T> Live<T>()
        {
            return objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.ToList())
                .Where(c => !c.destroyed && c.awoken).OfType<T>();
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return Live<MonoBehaviour>().Where(m => m.enabled && m.gameObject.activeInHierarchy && !m.destroyed);
        }

        internal static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { LogException(e); more = false; }
            if (!more) { routines.Remove(c); return; }
            c.readyFrame = frameCount + 1;
            c.until = 0;
            c.realtime = false;
            if (c.routine.Current is WaitForSeconds w) c.until = Time.timeAsDouble + w.seconds;
            else if (c.routine.Current is WaitForSecondsRealtime r) { c.realtime = true; c.until = Time.realtimeAsDouble + r.seconds; }
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int arguments)
        {
            if (methods.TryGetValue((type, name, arguments), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
            return methods[(type, name, arguments)] = found;
        }

        /// <summary>Calls the named message on a component if it has one, as Unity does.</summary>
        internal static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), message, args.Length);
            if (m == null) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        static void LogException(Exception e)
        {
            string where = (e.StackTrace ?? "").Split('\n')[0].Trim();
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + where.Split(" in ")[0]);
        }

        static void DestroyNow(Object o)
        {
            if (o is GameObject go)
            {
                foreach (GameObject g in go.transform.Tree().ToList())
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.parent = null;
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            routines.RemoveAll(r => r.owner.destroyed);
        }

        internal static void LoadScene(int index)
        {
            if (index < 0 || index >= sceneBuilds.Count) throw new ArgumentException("Scene " + index + " is not in the build");
            pendingScene = index;
        }

        static void LoadNow()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) DestroyNow(o);
            activeScene = sceneNames[index];
            SceneLoads++;
            sceneBuilds[index]();
        }
    }
}
