// Stand-in for the Unity engine (UnityEngine): the frame loop, coroutines, destroys and scene loading.
// Engine is this stand-in's own driver, called by the example program; it is not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
        internal bool atEndOfFrame;
    }

    public class WaitForEndOfFrame { }
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        static readonly HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly Dictionary<GameObject, List<string>> labels = new Dictionary<GameObject, List<string>>();
        internal static GameObject drawing;
        static int pendingLoad = -1;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static bool QuitRequested { get; internal set; }
        public static string SceneName => Application.loadedLevel >= 0 ? scenes[Application.loadedLevel].name : "";

        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);
        internal static int SceneCount => scenes.Count;

        // Keeps an object and its children out of the scene, as a prefab: not found, not updated.
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            objects.Remove(go);
            foreach (Transform child in go.transform) Prefab(child.gameObject);
            return go;
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();
        internal static IEnumerable<Component> LiveComponents() => Live().SelectMany(g => g.components);
        public static IEnumerable<GameObject> Roots => objects.Where(g => g.activeInHierarchy && g.transform.parent is null).ToList();

        public static void Load(string name) { Application.LoadLevel(name); EndOfFrame(); }
        internal static void RequestLoad(int index) => pendingLoad = index;

        public static void PressKey(KeyCode key) => keysNext.Add(key);

        // One frame: Start, physics, Update, coroutines, LateUpdate, OnGUI, end of frame.
        public static void Frame()
        {
            frameCount++;
            Time.now += Time.deltaTime;
            Time.unscaledTime += FrameTime;
            keysDown.Clear(); keysDown.UnionWith(keysNext); keysNext.Clear();
            StartAll();
            Physics.Step(Time.deltaTime);
            Call("Update");
            Resume(false);
            Call("LateUpdate");
            labels.Clear();
            Call("OnGUI");
            Resume(true);
            EndOfFrame();
        }

        static int frameCount;

        static void StartAll()
        {
            foreach (Behaviour b in Running(false)) { b.started = true; Send(b, "Start"); }
        }

        static List<Behaviour> Running(bool started) =>
            LiveComponents().OfType<Behaviour>().Where(b => b.enabled && b.started == started).ToList();

        static void Call(string message)
        {
            foreach (Behaviour b in Running(true))
                if (b.enabled && b.gameObject.activeInHierarchy) { drawing = b.gameObject; Send(b, message); }
            drawing = null;
        }

        // Calls a message on a component, public or private; an exception is printed and the game goes on.
        internal static void Send(Component target, string message, params object[] args)
        {
            if (!target) return;
            MethodInfo m = FindMethod(target.GetType(), message, args.Length);
            if (m == null) return;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, target, message); }
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            if (messages.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
            return messages[(type, name)] = found;
        }

        static void Report(Exception e, Component target, string where) =>
            Debug.Log($"{e.GetType().Name}: {e.Message} ({target.GetType().Name}.{where} on {target.name})");

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            if (Step(c)) coroutines.Add(c);
            return c;
        }

        static bool Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e) { Report(e, c.owner, "coroutine"); return false; }
            object y = c.routine.Current;
            c.atEndOfFrame = y is WaitForEndOfFrame;
            c.resumeAt = Time.now + (y is WaitForSeconds w ? w.seconds : 0);
            c.frame = frameCount;
            return true;
        }

        // Resumes waiting coroutines; they stop with their object (destroyed or inactive).
        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (c.atEndOfFrame != endOfFrame) continue;
                if (!endOfFrame && (c.frame >= frameCount || Time.now < c.resumeAt - 1e-6)) continue;
                if (!Step(c)) coroutines.Remove(c);
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj is null) return;
            destroys.Add((obj, Time.now + delay));
        }

        // Does due destroys and a pending scene load (whose Start may destroy more); run after each frame and command.
        public static void EndOfFrame()
        {
            foreach (var d in destroys.Where(d => d.at <= Time.now + 1e-6).ToList())
            {
                destroys.Remove(d);
                Kill(d.obj);
            }
            if (pendingLoad < 0) return;
            int index = pendingLoad;
            pendingLoad = -1;
            foreach (GameObject g in objects.ToList()) g.destroyed = true;
            objects.Clear(); coroutines.Clear(); destroys.Clear(); labels.Clear();
            Physics.contacts.Clear();
            Application.loadedLevel = index;
            scenes[index].build();
            StartAll();
            EndOfFrame();
        }

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else if (obj is GameObject g)
            {
                foreach (Transform child in g.transform) Kill(child.gameObject);
                g.transform.parent = null;
                g.destroyed = true;
                foreach (Component part in g.components) part.destroyed = true;
                objects.Remove(g);
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// deltaTime is always 0.02 times timeScale here, unlike Unity, where it follows the real
        /// length of each frame.
        /// </summary>
        public static float deltaTime => Engine.FrameTime * timeScale;
        internal static double now, unscaledTime;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;

        public static void LoadLevel(int index) => Engine.RequestLoad(index);
        public static void LoadLevel(string name)
        {
            int index = Engine.SceneIndex(name);
            if (index < 0) Debug.Log($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
            else Engine.RequestLoad(index);
        }
        /// <summary>
        /// Unity's LoadLevelAsync loads in the background and returns an AsyncOperation; this one
        /// returns nothing and queues the same load as LoadLevel.
        /// </summary>
        public static void LoadLevelAsync(string name) => LoadLevel(name);
        /// <summary>
        /// OpenURL only logs the address, while Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Opening " + url);
        /// <summary>
        /// Quit only sets the flag the example's loop reads, while Unity closes a built player.
        /// </summary>
        public static void Quit() => Engine.QuitRequested = true;
    }

    /// <summary>
    /// Only KeyCode.A exists in this stub, unlike Unity's full enum, so any other key name fails to
    /// parse.
    /// </summary>
    public enum KeyCode { A = 97 }

    public static class Input
    {
        public static Vector3 acceleration { get; set; }
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// DrawLine does nothing here; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Handheld
    {
        /// <summary>
        /// Vibrate only logs a line, while Unity vibrates the device.
        /// </summary>
        public static void Vibrate() => Debug.Log("(the device vibrates)");
        public static void StartActivityIndicator() => Debug.Log("(activity indicator spinning)");
    }
}
