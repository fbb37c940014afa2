// Stand-in for Unity's player loop (no engine here): the scene's objects, the frame loop with the script life cycle and coroutines,
// scene loading, quitting and the log. The start (start/) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static Action<string> Log = Console.WriteLine;   // every Debug.Log/print/logged error goes through it
        public static Action<int> SetUpScene;                   // the start's scene set-up, called with the scene number
        public static string[] SceneNames = new string[0];      // index = scene number
        public static int ScreenWidth = 1024, ScreenHeight = 768;
        public static bool HasQuit;
        public static int FrameCount;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
        static bool deferAwake;
        static bool inFrame;
        static bool levelQueued;
        static int queuedLevel;
        static string queuedLevelName;
        internal static int loadedLevel;
        internal static bool quitRequested, quitCancelled;

        // ---- scenes ----

        // Loads a scene now: destroys the objects not kept with DontDestroyOnLoad, lets the start set the scene up
        // (Awake/OnEnable of its objects run once the whole scene is there, as in Unity), then OnLevelWasLoaded to the kept objects.
        public static void LoadScene(int n) { Load(n, null); }

        static void Load(int index, string sceneName)
        {
            if (sceneName != null) index = Array.IndexOf(SceneNames, sceneName);
            else if (index >= 0 && index < SceneNames.Length) sceneName = SceneNames[index];
            levelQueued = false;
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.transform.parent == null && !g.kept && !g.isAsset) DestroyNow(g);
            loadedLevel = index;
            Time.levelStart = Time.now;
            if (index < 0 || index >= SceneNames.Length)
            {
                Log("scene " + (sceneName ?? index.ToString()) + " not set up");
                return;
            }
            deferAwake = true;
            try { if (SetUpScene != null) SetUpScene(index); }
            finally { deferAwake = false; }
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null) Sync(g);
            foreach (GameObject g in objects.ToArray())
                if (g.transform.root.gameObject.kept && g.activeInHierarchy) Deliver(g, "OnLevelWasLoaded", index);
        }

        internal static void QueueLoad(int index, string sceneName)
        {
            levelQueued = true;
            queuedLevel = index;
            queuedLevelName = sceneName;
        }

        // A prefab for the start: an object outside the scene (no life cycle, not found), kept across loads, copied by Instantiate.
        public static GameObject CreatePrefab(string name)
        {
            var g = new GameObject(name);
            g.isAsset = true;
            return g;
        }

        // Every live GameObject of the scene, active or not (prefabs are not in it).
        public static IEnumerable<GameObject> AllObjects()
        {
            var all = new List<GameObject>();
            foreach (GameObject g in objects) if (!g.destroyed && !g.transform.root.gameObject.isAsset) all.Add(g);
            return all;
        }

        // ---- frames ----

        public static void RunFrame()
        {
            inFrame = true;
            InputHost.BeginFrame();
            SendMouseEvents();
            for (bool any = true; any; )
            {
                any = false;
                foreach (MonoBehaviour m in Scripts())
                    if (!m.started && m.awoken && m.enabledValue && !m.destroyed && m.gameObject.activeInHierarchy)
                    {
                        m.started = any = true;
                        Call(m, "Start");
                        Call(m, "Main");
                    }
            }
            foreach (MonoBehaviour m in Scripts()) if (Running(m)) Call(m, "Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.lastFrame == FrameCount) continue;
                if (c.resumeAt >= 0 && Time.now < c.resumeAt - 1e-5) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                if (c.waitOperation != null && !c.waitOperation.isDone) continue;
                Step(c);
            }
            foreach (MonoBehaviour m in Scripts()) if (Running(m)) Call(m, "LateUpdate");
            GuiHost.BeginPass();
            foreach (MonoBehaviour m in Scripts()) if (Running(m)) Call(m, "OnGUI");
            GuiHost.EndPass();
            for (int i = 0; i < destroyQueue.Count; )
            {
                if (destroyQueue[i].Value > Time.now + 1e-5) { i++; continue; }
                Object o = destroyQueue[i].Key;
                destroyQueue.RemoveAt(i);
                if (!o.destroyed) DestroyNow(o);
            }
            if (quitRequested)
            {
                quitRequested = false;
                Quit();
            }
            if (levelQueued && !HasQuit) Load(queuedLevel, queuedLevelName);
            InputHost.EndFrame();
            Time.Advance();
            FrameCount++;
            inFrame = false;
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !HasQuit; i++) RunFrame();
        }

        // Runs frames for the given seconds of game time; while Time.timeScale is 0, for as many frames as those seconds take at scale 1.
        public static void RunSeconds(float gameSeconds)
        {
            double end = Time.now + gameSeconds - 1e-5;
            int idle = 0, idleLimit = (int)Math.Ceiling(gameSeconds / 0.02 - 1e-6);
            while (Time.now < end && !HasQuit)
            {
                if (Time.timeScale <= 0 && ++idle > idleLimit) break;
                RunFrame();
            }
        }

        static bool Running(MonoBehaviour m)
        {
            return m.started && m.enabledValue && !m.destroyed && m.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Scripts()
        {
            var scripts = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (Component c in g.components) if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
            return scripts;
        }

        // ---- quit, reset, triggers ----

        // The window is closed: OnApplicationQuit to every script; true (and HasQuit) unless Application.CancelQuit() was called.
        public static bool Quit()
        {
            quitCancelled = false;
            foreach (MonoBehaviour m in Scripts()) if (!m.destroyed) Call(m, "OnApplicationQuit");
            if (quitCancelled)
            {
                quitCancelled = false;
                return false;
            }
            HasQuit = true;
            return true;
        }

        // For tests: every object (kept ones and prefabs too) is gone without callbacks; time, random numbers and input start again.
        public static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            deferAwake = inFrame = levelQueued = quitRequested = quitCancelled = HasQuit = false;
            FrameCount = 0;
            loadedLevel = 0;
            Time.Reset();
            Random.Reset();
            InputHost.Reset();
            GuiHost.Reset();
        }

        // The player walks into (or out of) the trigger of target: OnTriggerEnter/OnTriggerExit(player's collider) to target's scripts.
        public static void SendTrigger(GameObject target, GameObject player, bool enter)
        {
            Collider collider = player.GetComponent<Collider>() ?? player.AddComponent<Collider>();
            Deliver(target, enter ? "OnTriggerEnter" : "OnTriggerExit", collider);
        }

        // Unity's mouse events, before Update: OnMouseDown to the object pressed on, OnMouseDrag while held (and OnTriggerStay
        // from the trigger it is dragged over, when it follows the mouse), OnMouseUp on release.
        static void SendMouseEvents()
        {
            GameObject pressed = InputHost.MouseTarget;
            if (!pressed) return;
            if (InputHost.mouseDown[0]) Deliver(pressed, "OnMouseDown", null);
            else if (InputHost.mouseUp[0])
            {
                InputHost.MouseTarget = null;
                Deliver(pressed, "OnMouseUp", null);
            }
            else if (InputHost.mouseHeld[0])
            {
                Vector3 before = pressed.transform.position;
                Deliver(pressed, "OnMouseDrag", null);
                GameObject onto = InputHost.DragOnto;
                if (onto && pressed && pressed.transform.position != before) Deliver(pressed, "OnTriggerStay", onto.GetComponent<Collider>() ?? onto.AddComponent<Collider>());
            }
        }

        // ---- life cycle ----

        // The object is (or may have become) active: Awake once, then OnEnable if the script is enabled.
        internal static void Activate(Component c)
        {
            var m = c as MonoBehaviour;
            if (m == null || m.destroyed || deferAwake || !m.gameObject.activeInHierarchy) return;
            if (!m.awoken)
            {
                m.awoken = true;
                Call(m, "Awake");
            }
            if (m.enabledValue && !m.onEnableCalled && !m.destroyed && m.gameObject.activeInHierarchy)
            {
                m.onEnableCalled = true;
                Call(m, "OnEnable");
            }
        }

        internal static void Disable(MonoBehaviour m)
        {
            if (!m.onEnableCalled) return;
            m.onEnableCalled = false;
            Call(m, "OnDisable");
        }

        // The object became inactive: OnDisable, and its coroutines stop.
        static void Deactivate(Component c)
        {
            var m = c as MonoBehaviour;
            if (m == null) return;
            Disable(m);
            StopCoroutines(m, null);
        }

        // Brings the scripts of g and its children in line with their active state.
        internal static void Sync(GameObject g)
        {
            if (g.destroyed) return;
            bool active = g.activeInHierarchy;
            foreach (Component c in g.components.ToArray())
                if (active) Activate(c);
                else Deactivate(c);
            foreach (Transform child in g.transform) Sync(child.gameObject);
        }

        internal static void QueueDestroy(Object o, float t)
        {
            if ((object)o != null) destroyQueue.Add(new KeyValuePair<Object, double>(o, Time.now + t));
        }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the game object instead.");
            else if (o is GameObject) DestroyTree((GameObject)o);
            else if (o is Component)
            {
                var c = (Component)o;
                Deactivate(c);
                if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        static void DestroyTree(GameObject root)
        {
            var tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject g in tree) foreach (Component c in g.components.ToArray()) Deactivate(c);
            foreach (GameObject g in tree)
                foreach (Component c in g.components.ToArray())
                {
                    if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy");
                    c.destroyed = true;
                }
            foreach (GameObject g in tree)
            {
                g.destroyed = true;
                objects.Remove(g);
            }
            root.transform.Attach(null);
        }

        static void Collect(GameObject g, List<GameObject> tree)
        {
            tree.Add(g);
            foreach (Transform child in g.transform) Collect(child.gameObject, tree);
        }

        // ---- calls by name ----

        // The method a message of that name reaches: one taking the argument, else one without parameters (any access, inherited too).
        internal static MethodInfo FindMethod(Type type, string name, object argument)
        {
            Type argumentType = argument == null ? null : argument.GetType();
            var key = (type, name, argumentType);
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            MethodInfo withoutParameters = null;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != name || method.IsGenericMethodDefinition) continue;
                    ParameterInfo[] parameters = method.GetParameters();
                    if (parameters.Length == 1 && argumentType != null && parameters[0].ParameterType.IsAssignableFrom(argumentType)) { found = method; break; }
                    if (parameters.Length == 0 && withoutParameters == null) withoutParameters = method;
                }
            found = found ?? withoutParameters;
            methods[key] = found;
            return found;
        }

        static void Call(MonoBehaviour m, string name) { Invoke(m, FindMethod(m.GetType(), name, null), null); }

        // Calls a script method; an exception is logged and the frame goes on; a returned IEnumerator runs as a coroutine.
        static void Invoke(MonoBehaviour m, MethodInfo method, object argument)
        {
            if (method == null) return;
            object result;
            try { result = method.Invoke(m, method.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException, m, method.Name);
                return;
            }
            if (result is IEnumerator) StartCoroutine(m, (IEnumerator)result, null);
        }

        // SendMessage to one object: every script with a matching method; false when none has one.
        internal static bool Deliver(GameObject g, string name, object argument)
        {
            bool received = false;
            foreach (Component c in g.components.ToArray())
            {
                var m = c as MonoBehaviour;
                if (m == null || m.destroyed) continue;
                MethodInfo method = FindMethod(m.GetType(), name, argument);
                if (method == null) continue;
                received = true;
                Invoke(m, method, argument);
            }
            return received;
        }

        static void LogException(Exception e, object script, string method)
        {
            Log("Exception: " + e.GetType().Name + ": " + e.Message + " (in " + script.GetType().Name + "." + method + ")");
        }

        internal static Type FindComponentType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException) { continue; }
                foreach (Type t in types) if (t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
            }
            return null;
        }

        // ---- coroutines ----

        // Runs the coroutine up to its first yield now; Host resumes it in later frames, after Update.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.lastFrame = inFrame ? FrameCount : FrameCount - 1;   // started between frames: it goes on in the next one
            c.resumeAt = -1;
            c.waitFor = null;
            c.waitOperation = null;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e)
            {
                string name = c.routine.GetType().Name;
                LogException(e, c.owner, name.StartsWith("<") ? name.Substring(1, name.IndexOf('>') - 1) : name);
                more = false;
            }
            if (c.done) return;   // stopped while it ran
            if (!more)
            {
                c.done = true;
                coroutines.Remove(c);
                foreach (Coroutine waiting in coroutines.ToArray())
                    if (waiting.waitFor == c && !waiting.done && waiting.lastFrame != FrameCount) Step(waiting);
                return;
            }
            object yielded = c.routine.Current;
            if (yielded is WaitForSeconds) c.resumeAt = Time.now + ((WaitForSeconds)yielded).seconds;
            else if (yielded is Coroutine) c.waitFor = (Coroutine)yielded;
            else if (yielded is IEnumerator) c.waitFor = StartCoroutine(c.owner, (IEnumerator)yielded, null);
            else if (yielded is AsyncOperation) c.waitOperation = (AsyncOperation)yielded;
        }

        // Stops the coroutines of a script: those started by that method name, or all (methodName null).
        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (ReferenceEquals(c.owner, owner) && (methodName == null || c.methodName == methodName))
                {
                    c.done = true;
                    coroutines.Remove(c);
                }
        }
    }
}
