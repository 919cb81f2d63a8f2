// Stand-in for Unity's player loop and scene loading (UnityEngine), plus Host: the handle through
// which the host program registers scenes, loads one, runs frames and presses keys. Host is this
// stand-in's own; everything else here is internal.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static void AddScene(int index, string name, Action build) { Engine.scenes[index] = (name, build); }

        /// <summary>Destroys the scene's objects and builds the scene now.</summary>
        public static void Load(int index) { Engine.LoadNow(index); }

        /// <summary>Runs frames of 0.02 s real time each, at least one.</summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / Time.step));
            for (int i = 0; i < frames; i++) Engine.Frame();
        }

        /// <summary>The key goes down in one frame and up in the next.</summary>
        public static void Press(KeyCode key)
        {
            Engine.down = key;
            Engine.Frame();
            Engine.down = KeyCode.None;
            Engine.up = key;
            Engine.Frame();
            Engine.up = KeyCode.None;
        }

        public static bool Online
        {
            set { Application.internetReachability = value ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    internal static class Engine
    {
        internal class Invocation { public MonoBehaviour owner; public string method; public double due; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        internal static double gameTime, realTime;
        internal static int frame;
        internal static KeyCode down, up;
        internal static int? pendingLoad;
        internal static AsyncOperation loading;

        internal static void Frame()
        {
            frame++;
            Time.deltaTime = Time.step * Time.timeScale;
            gameTime += Time.deltaTime;
            realTime += Time.step;

            foreach (var go in objects.ToArray())
            {
                bool active = !go.destroyed && go.activeInHierarchy;
                foreach (var b in Behaviours(go))
                {
                    // A behaviour that goes inactive or disabled only has its flag cleared here;
                    // Unity calls OnDisable on it, and this loop never does.
                    if (!active || !b.enabled) { b.wasEnabled = false; if (!active) continue; }
                    if (!b.awoken) { b.awoken = true; Run(b, "Awake"); }
                    if (b.enabled && !b.wasEnabled && !b.destroyed) { b.wasEnabled = true; Run(b, "OnEnable"); }
                }
            }
            foreach (var b in Live()) if (!b.started) { b.started = true; Run(b, "Start"); }
            foreach (var b in Live()) if (b.started) Run(b, "Update");

            foreach (var i in invokes.ToArray())
            {
                if (!invokes.Contains(i)) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (gameTime + 1e-6 < i.due) continue;
                invokes.Remove(i);
                Run(i.owner, i.method);
            }
            foreach (var c in routines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { routines.Remove(c); continue; }
                if (!c.Ready) continue;
                c.Step();
                if (c.done) routines.Remove(c);
            }
            // OnGUI runs once per frame here, after the coroutines; Unity calls it once per GUI
            // event, so usually more than once a frame.
            foreach (var b in Live()) if (b.started) Run(b, "OnGUI");

            foreach (var d in doomed.ToArray())
                if (d.due <= gameTime + 1e-6) { doomed.Remove(d); Kill(d.obj); }
            if (loading != null)
            {
                // Every async load takes exactly ten frames here, rising 0.1 per frame, with the
                // swap at 1; in Unity, progress follows the real loading work.
                loading.progress = Math.Min(1f, loading.progress + 0.1f);
                if (loading.progress >= 1f) { loading.isDone = true; LoadNow(loading.scene); }
            }
            if (pendingLoad.HasValue) LoadNow(pendingLoad.Value);
        }

        static IEnumerable<Behaviour> Behaviours(GameObject go)
        {
            foreach (var c in go.components.ToArray())
                if (c is Behaviour b && !b.destroyed) yield return b;
        }

        static List<Behaviour> Live()
        {
            var live = new List<Behaviour>();
            foreach (var go in objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var b in Behaviours(go)) if (b.enabled) live.Add(b);
            return live;
        }

        static void Run(Behaviour b, string name)
        {
            if (b.destroyed) return;
            var m = Method(b.GetType(), name, false);
            if (m != null) Call(b, m, null);
        }

        /// <summary>The instance method of that name, public or not, taking no argument (or one, when allowed).</summary>
        internal static MethodInfo Method(Type type, string name, bool oneArgument)
        {
            if (methods.TryGetValue((type, name, oneArgument), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && (m.GetParameters().Length == 0 || oneArgument && m.GetParameters().Length == 1)) { found = m; break; }
            return methods[(type, name, oneArgument)] = found;
        }

        /// <summary>Calls a script method; as in Unity, an exception is logged and the frame goes on.</summary>
        internal static void Call(object target, MethodInfo m, object[] args)
        {
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static void Destroy(Object obj, float t)
        {
            if (!(obj is null)) doomed.Add((obj, gameTime + t));
        }

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            // Only flags and detaches the object; Unity also calls OnDestroy on each destroyed
            // behaviour, which this stub never does.
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform) Kill(child.gameObject);
                foreach (var c in go.components) c.destroyed = true;
                go.transform.SetParent(null);
                objects.Remove(go);
            }
            else if (obj is Component c) c.owner.components.Remove(c);
        }

        internal static void LoadNow(int index)
        {
            foreach (var go in objects.ToArray()) Kill(go);
            doomed.Clear();
            invokes.Clear();
            routines.Clear();
            pendingLoad = null;
            loading = null;
            var scene = scenes[index];
            Application.loadedLevelName = scene.name;
            scene.build();
        }

        internal static int IndexOf(string sceneName)
        {
            foreach (var s in scenes) if (s.Value.name == sceneName) return s.Key;
            throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        object wait;
        double due;
        int since;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        internal void Step()
        {
            try { done = !routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); done = true; }
            if (done) return;
            wait = routine.Current;
            since = Engine.frame;
            if (wait is WaitForSeconds w) due = Engine.gameTime + w.seconds;
            if (wait is WaitForSecondsRealtime r) due = Engine.realTime + r.seconds;
        }

        /// <summary>null waits a frame; the waits count game or real time; an AsyncOperation waits until done.</summary>
        internal bool Ready
        {
            get
            {
                if (Engine.frame <= since) return false;
                if (wait is WaitForSeconds) return Engine.gameTime + 1e-6 >= due;
                if (wait is WaitForSecondsRealtime) return Engine.realTime + 1e-6 >= due;
                if (wait is AsyncOperation a) return a.isDone;
                return true;
            }
        }
    }
}
