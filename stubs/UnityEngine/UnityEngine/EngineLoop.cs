// Stand-in for the engine's player loop (no Unity API of its own; the host's entry point into the
// stand-in): the world of live objects, the MonoBehaviour life cycle, coroutines, delayed Invoke
// calls, pending destroys, and Step/Run/Reset for the Launcher and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Transform> rootTransforms = new List<Transform>();
        internal static readonly HashSet<Object> dontDestroyOnLoad = new HashSet<Object>();
        internal static readonly List<Object> looseObjects = new List<Object>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<DelayedCall> invokes = new List<DelayedCall>();
        private static readonly List<MonoBehaviour> s_StartQueue = new List<MonoBehaviour>();
        private static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        private static int s_EndOfFrameSerial;
        private static int s_FixedSerial;
        private static float s_FixedAccumulator;
        private static bool s_QuitDone;
        private static int s_MainThread;

        /// <summary>True on the thread that steps the frames (and on any thread before the first frame).</summary>
        internal static bool OnMainThread
        {
            get { return s_MainThread == 0 || s_MainThread == Environment.CurrentManagedThreadId; }
        }

        internal sealed class DelayedCall
        {
            public readonly MonoBehaviour target;
            public readonly string method;
            public readonly float time;

            public DelayedCall(MonoBehaviour target, string method, float time)
            {
                this.target = target;
                this.method = method;
                this.time = time;
            }
        }

        /// <summary>The scenes by name, each a builder that makes the scene's objects: scenes are engine
        /// data, so the host (the Launcher) describes them in code. Loading a scene runs its builder.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        /// <summary>For other parts of the stand-in (asynchronous operations, ...): runs at the start of
        /// every frame, after Time has advanced and before any script. Kept by Reset.</summary>
        internal static event Action frameStarted;

        /// <summary>Seconds of game time per frame; 0 takes 1/Application.targetFrameRate (1/60 when unset).</summary>
        public static float frameTime { get; set; }

        private static float CurrentFrameTime()
        {
            // Game time moves by this fixed amount every frame, however long the frame really
            // took. Unity instead measures deltaTime from the real clock. With frameTime 0 and
            // targetFrameRate 30, each frame adds 1/30 s.
            if (frameTime > 0f)
            {
                return frameTime;
            }
            return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f;
        }

        // ---- the frame

        /// <summary>Runs one frame: Start, FixedUpdate, Update, coroutines and Invoke, LateUpdate,
        /// end-of-frame coroutines, then the destroys that are due.</summary>
        public static void Step()
        {
            s_MainThread = Environment.CurrentManagedThreadId;
            Application.RaisePendingLogs();
            Time.BeginFrame(CurrentFrameTime());
            frameStarted?.Invoke();
            RunStarts();
            RunFixedSteps();
            RunStarts();
            CallAll("Update");
            ResumeCoroutines(ReadyAfterUpdate);
            RunInvokes();
            CallAll("LateUpdate");
            s_EndOfFrameSerial++;
            ResumeCoroutines(c => c.m_Wait is WaitForEndOfFrame && c.m_WaitSerial < s_EndOfFrameSerial);
            RunDestroys();
            Input.EndFrame();
        }

        /// <summary>Runs frames until Application.Quit (then quits: OnApplicationQuit and every object
        /// destroyed) or until maxFrames have run (maxFrames below 0: no limit). With realTime each frame
        /// lasts at least its game time on the clock. Returns the number of frames run.</summary>
        public static int Run(int maxFrames, bool realTime = false)
        {
            int frames = 0;
            Stopwatch clock = Stopwatch.StartNew();
            double due = 0;
            while ((maxFrames < 0 || frames < maxFrames) && !Application.s_QuitRequested)
            {
                Step();
                frames++;
                if (realTime)
                {
                    due += Time.unscaledDeltaTime;
                    double wait = due - clock.Elapsed.TotalSeconds;
                    if (wait > 0)
                    {
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(wait));
                    }
                }
            }
            if (Application.s_QuitRequested)
            {
                Shutdown();
            }
            return frames;
        }

        /// <summary>What the player does on quitting: OnApplicationQuit to every script, then every object
        /// is destroyed. Done once.</summary>
        public static void Shutdown()
        {
            if (s_QuitDone)
            {
                return;
            }
            s_QuitDone = true;
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.m_Destroyed)
                {
                    Messages.Call(mb, "OnApplicationQuit", null);
                }
            }
            Application.RaiseQuitting();
            foreach (Transform t in rootTransforms.ToArray())
            {
                DestroyNow(t.gameObject);
            }
            Application.isPlaying = false;
        }

        /// <summary>Empties the world without calling any script (for tests): no objects, coroutines,
        /// delayed calls or log listeners; Time, Input, Screen and the quit request start again.</summary>
        public static void Reset()
        {
            foreach (GameObject go in gameObjects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components)
                {
                    c.m_Destroyed = true;
                }
            }
            foreach (Object o in looseObjects)
            {
                o.m_Destroyed = true;
            }
            gameObjects.Clear();
            rootTransforms.Clear();
            dontDestroyOnLoad.Clear();
            looseObjects.Clear();
            behaviours.Clear();
            foreach (Coroutine c in coroutines)
            {
                c.m_Done = true;
            }
            coroutines.Clear();
            invokes.Clear();
            s_StartQueue.Clear();
            s_DestroyQueue.Clear();
            s_FixedAccumulator = 0f;
            s_QuitDone = false;
            s_MainThread = 0;
            frameTime = 0f;
            Time.ResetClock();
            Application.ResetState();
            Input.ResetState();
            Screen.ResetState();
            PlayerPrefs.Unload();
            Debug.ResetState();
        }

        /// <summary>The root GameObjects in hierarchy order.</summary>
        internal static GameObject[] RootGameObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (Transform t in rootTransforms)
            {
                list.Add(t.gameObject);
            }
            return list.ToArray();
        }

        /// <summary>What a scene load in Single mode does: destroys every root GameObject that is not
        /// DontDestroyOnLoad.</summary>
        internal static void DestroySceneObjects()
        {
            foreach (Transform t in rootTransforms.ToArray())
            {
                if (!dontDestroyOnLoad.Contains(t.gameObject))
                {
                    DestroyNow(t.gameObject);
                }
            }
        }

        // ---- components and the life cycle

        internal static Component AddComponent(GameObject go, Type type, bool lifecycle)
        {
            if (go.m_Destroyed)
            {
                throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
            }
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + (type == null ? "null" : type.FullName));
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                Transform current = go.m_Transform;
                if (type.IsInstanceOfType(current) || !current.GetType().IsAssignableFrom(type))
                {
                    return current;
                }
                Transform replacement = (Transform)Activator.CreateInstance(type, true);
                current.HandOver(replacement);
                go.m_Components.Remove(current);
                current.m_Destroyed = true;
                replacement.m_GameObject = go;
                go.m_Transform = replacement;
                go.m_Components.Insert(0, replacement);
                return replacement;
            }
            if (Attribute.IsDefined(type, typeof(DisallowMultipleComponent), true) && (object)go.GetComponent(type) != null)
            {
                Debug.LogError("Can't add component '" + type.Name + "' to " + go.name + " because such a component is already added to the game object!");
                return null;
            }
            foreach (RequireComponent req in (RequireComponent[])Attribute.GetCustomAttributes(type, typeof(RequireComponent), true))
            {
                foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (needed != null && needed != type && (object)go.GetComponent(needed) == null)
                    {
                        AddComponent(go, needed, lifecycle);
                    }
                }
            }
            Component c = CreateComponent(go, type);
            if (lifecycle && go.activeInHierarchy)
            {
                Awaken(c);
            }
            return c;
        }

        /// <summary>Adds a component of that type without RequireComponent or the life cycle (for a clone).</summary>
        internal static Component CreateComponent(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            return c;
        }

        private static void Awaken(Component c)
        {
            if (c.m_Awoken || c.m_Destroyed)
            {
                return;
            }
            c.m_Awoken = true;
            if (c is MonoBehaviour mb)
            {
                behaviours.Add(mb);
                Messages.Call(mb, "Awake", null);
            }
            if (c is Behaviour b)
            {
                RefreshLive(b);
            }
        }

        /// <summary>Calls OnEnable or OnDisable when a behaviour starts or stops being enabled on an active object.</summary>
        internal static void RefreshLive(Behaviour b)
        {
            bool live = b.m_Enabled && b.m_Awoken && !b.m_Dying && !b.m_Destroyed
                && (object)b.m_GameObject != null && b.m_GameObject.activeInHierarchy;
            if (live == b.m_Live)
            {
                return;
            }
            b.m_Live = live;
            MonoBehaviour mb = b as MonoBehaviour;
            if ((object)mb == null)
            {
                return;
            }
            if (live)
            {
                Messages.Call(mb, "OnEnable", null);
                if (!mb.m_Started && !mb.m_StartQueued)
                {
                    mb.m_StartQueued = true;
                    s_StartQueue.Add(mb);
                }
            }
            else
            {
                Messages.Call(mb, "OnDisable", null);
            }
        }

        /// <summary>Runs Awake/OnEnable or OnDisable over a hierarchy whose activeInHierarchy changed.</summary>
        internal static void OnActiveChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive)
            {
                return;
            }
            if (now)
            {
                Activate(go);
            }
            else
            {
                Deactivate(go);
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }
                if (c.m_Destroyed)
                {
                    continue;
                }
                if (!c.m_Awoken)
                {
                    Awaken(c);
                }
                else if (c is Behaviour b)
                {
                    RefreshLive(b);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    Activate(child.gameObject);
                }
            }
        }

        private static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is Behaviour b)
                {
                    RefreshLive(b);
                }
                if (c is MonoBehaviour mb)
                {
                    StopCoroutines(mb, x => true);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Deactivate(child.gameObject);
                }
            }
        }

        private static void RunStarts()
        {
            while (s_StartQueue.Count > 0)
            {
                MonoBehaviour[] batch = s_StartQueue.ToArray();
                s_StartQueue.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    mb.m_StartQueued = false;
                    if (mb.m_Started || mb.m_Destroyed || !mb.m_Live)
                    {
                        continue;
                    }
                    mb.m_Started = true;
                    if (Messages.Call(mb, "Start", null) is IEnumerator routine)
                    {
                        StartCoroutine(mb, routine, null);
                    }
                }
            }
        }

        private static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.m_Live && mb.m_Started && !mb.m_Destroyed && Messages.Has(mb.GetType(), message))
                {
                    Messages.Call(mb, message, null);
                }
            }
        }

        private static void RunFixedSteps()
        {
            s_FixedAccumulator += Time.deltaTime;
            int steps = 0;
            // At most 10 fixed steps run in one frame, and once the cap is reached the left-over
            // time is dropped. For example, 0.5 s of backlog at a 0.02 s step runs 10 steps and
            // discards the remaining 0.3 s. Unity bounds this catch-up through
            // Time.maximumDeltaTime instead.
            while (s_FixedAccumulator >= Time.fixedDeltaTime && steps < 10)
            {
                s_FixedAccumulator -= Time.fixedDeltaTime;
                steps++;
                Time.BeginFixedStep();
                CallAll("FixedUpdate");
                s_FixedSerial++;
                ResumeCoroutines(c => c.m_Wait is WaitForFixedUpdate && c.m_WaitSerial < s_FixedSerial);
                Time.EndFixedStep();
            }
            if (steps == 10)
            {
                s_FixedAccumulator = 0f;
            }
        }

        private static void RunInvokes()
        {
            foreach (DelayedCall call in invokes.ToArray())
            {
                if (call.time > Time.time || !invokes.Contains(call))
                {
                    continue;
                }
                invokes.Remove(call);
                if (!call.target.m_Destroyed)
                {
                    Messages.Call(call.target, call.method, null);
                }
            }
        }

        // ---- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || owner.m_Dying || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine, methodName);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if ((object)c.m_Owner == owner && !c.m_Done && which(c))
                {
                    c.m_Done = true;
                    coroutines.Remove(c);
                }
            }
        }

        private static void Advance(Coroutine c)
        {
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(c);
                    return;
                }
                if (c.m_Done)
                {
                    return;
                }
                if (!moved)
                {
                    c.m_Stack.Pop();
                    if (c.m_Stack.Count == 0)
                    {
                        Finish(c);
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                if (y is Coroutine other && other.m_Done)
                {
                    continue;
                }
                c.m_Wait = y;
                c.m_WaitFrame = Time.frameCount;
                if (y is WaitForSeconds w)
                {
                    c.m_WaitUntil = Time.time + w.m_Seconds;
                }
                else if (y is WaitForEndOfFrame)
                {
                    c.m_WaitSerial = s_EndOfFrameSerial;
                }
                else if (y is WaitForFixedUpdate)
                {
                    c.m_WaitSerial = s_FixedSerial;
                }
                return;
            }
        }

        private static void Finish(Coroutine c)
        {
            c.m_Done = true;
            coroutines.Remove(c);
            foreach (Coroutine waiting in coroutines.ToArray())
            {
                if (waiting.m_Wait == c && !waiting.m_Done)
                {
                    waiting.m_Wait = null;
                    Advance(waiting);
                }
            }
        }

        private static bool ReadyAfterUpdate(Coroutine c)
        {
            object w = c.m_Wait;
            if (w is WaitForEndOfFrame || w is WaitForFixedUpdate)
            {
                return false;
            }
            if (Time.frameCount <= c.m_WaitFrame)
            {
                return false;
            }
            if (w is WaitForSeconds)
            {
                return Time.time >= c.m_WaitUntil;
            }
            if (w is YieldInstruction yi)
            {
                return !yi.KeepWaiting();
            }
            return true;
        }

        private static void ResumeCoroutines(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.m_Done)
                {
                    continue;
                }
                if (c.m_Owner.m_Destroyed)
                {
                    c.m_Done = true;
                    coroutines.Remove(c);
                    continue;
                }
                if (ready(c))
                {
                    Advance(c);
                }
            }
        }

        // ---- destruction

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        private static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> entry in s_DestroyQueue.ToArray())
            {
                if (entry.Value <= Time.time)
                {
                    s_DestroyQueue.Remove(entry);
                    DestroyNow(entry.Key);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed || obj.m_Dying)
            {
                return;
            }
            if (obj is GameObject go)
            {
                bool wasActive = go.activeInHierarchy;
                go.m_Dying = true;
                if (wasActive)
                {
                    Deactivate(go);
                }
                DestroyTree(go);
                Transform t = go.m_Transform;
                t.SiblingList().Remove(t);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.m_GameObject.m_Components.Remove(c);
            }
            else
            {
                obj.m_Dying = true;
                if (obj is ScriptableObject so)
                {
                    Messages.Call(so, "OnDisable", null);
                    Messages.Call(so, "OnDestroy", null);
                }
                looseObjects.Remove(obj);
                dontDestroyOnLoad.Remove(obj);
                obj.m_Destroyed = true;
                obj.OnDestroyInternal();
            }
        }

        private static void DestroyTree(GameObject go)
        {
            go.m_Dying = true;
            foreach (Component c in go.m_Components.ToArray())
            {
                DestroyComponent(c);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            gameObjects.Remove(go);
            dontDestroyOnLoad.Remove(go);
            go.m_Destroyed = true;
            go.OnDestroyInternal();
        }

        private static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed || c.m_Dying)
            {
                return;
            }
            c.m_Dying = true;
            if (c is Behaviour b)
            {
                RefreshLive(b);
            }
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, x => true);
                invokes.RemoveAll(i => i.target == mb);
                if (mb.m_Awoken)
                {
                    Messages.Call(mb, "OnDestroy", null);
                }
                behaviours.Remove(mb);
                s_StartQueue.Remove(mb);
            }
            c.m_Destroyed = true;
            c.OnDestroyInternal();
        }

        // ---- finding

        internal static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
        {
            foreach (GameObject go in gameObjects.ToArray())
            {
                if (go.m_Destroyed || (!includeInactive && !go.activeInHierarchy))
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                }
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    {
                        yield return c;
                    }
                }
            }
            foreach (Object o in looseObjects.ToArray())
            {
                if (!o.m_Destroyed && type.IsInstanceOfType(o))
                {
                    yield return o;
                }
            }
        }
    }

    public partial class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }
}
