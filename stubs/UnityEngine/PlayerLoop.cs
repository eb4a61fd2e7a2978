// Engine stand-in, host side: the frame loop Unity runs. PlayerLoop.Tick is one frame:
// pending Awake/OnEnable/Start, FixedUpdate, Update, Invoke timers and coroutines, LateUpdate,
// OnGUI, end-of-frame coroutines, destroys and scene loads; then Time moves on. Unity needs none
// of this API; it exists so that the start and the tests can do Unity's part.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Static lists hold every object, the components waiting for Awake, the Start queue, the
    /// scripts with bound FixedUpdate, Update, LateUpdate and OnGUI delegates, coroutines, Invoke
    /// timers and timed destroys. Refresh moves a component between these lists as its object's
    /// activity changes, Tick walks them in frame order, and Reset empties them all.
    /// </summary>
    public static class PlayerLoop
    {
        internal sealed class InvokeTimer
        {
            public MonoBehaviour Target;
            public string Method;
            public float Due;
            public float Repeat;
            public int Frame;
            public bool Cancelled;
        }

        sealed class Callbacks
        {
            public Action FixedUpdate, Update, LateUpdate, OnGUI;
        }

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Component> s_Pending = new List<Component>();
        static readonly List<Behaviour> s_StartQueue = new List<Behaviour>();
        static readonly List<MonoBehaviour> s_Live = new List<MonoBehaviour>();
        static readonly Dictionary<MonoBehaviour, Callbacks> s_Callbacks = new Dictionary<MonoBehaviour, Callbacks>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeTimer> s_Invokes = new List<InvokeTimer>();
        static readonly List<(Object obj, float due)> s_Destroys = new List<(Object, float)>();
        static float s_FixedAccumulator;

        internal static bool InFrame { get; set; }

        internal static bool Quit { get; set; }

        internal static List<GameObject> Objects()
        {
            return new List<GameObject>(s_Objects);
        }

        /// <summary>The live objects themselves, for searches that change nothing while they run.</summary>
        internal static IReadOnlyList<GameObject> Live
        {
            get { return s_Objects; }
        }

        internal static void Register(GameObject go)
        {
            s_Objects.Add(go);
        }

        /// <summary>One frame of deltaTime real seconds (scaled by Time.timeScale for game time).</summary>
        public static void Tick(float deltaTime)
        {
            Time.BeginFrame(deltaTime);
            Input.BeginFrame();
            InFrame = true;
            try
            {
                WakePending();
                RunStarts();

                s_FixedAccumulator += Time.deltaTime;
                while (Time.fixedDeltaTime > 0f && s_FixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
                {
                    s_FixedAccumulator -= Time.fixedDeltaTime;
                    Time.s_InFixedStep = true;
                    foreach (MonoBehaviour mb in LiveSnapshot())
                        if (IsRunning(mb))
                            Run(s_Callbacks[mb].FixedUpdate);
                    Time.s_InFixedStep = false;
                    ResumeCoroutines(false, true);
                }

                foreach (MonoBehaviour mb in LiveSnapshot())
                    if (IsRunning(mb))
                        Run(s_Callbacks[mb].Update);

                RunInvokes();
                ResumeCoroutines(false, false);

                foreach (MonoBehaviour mb in LiveSnapshot())
                    if (IsRunning(mb))
                        Run(s_Callbacks[mb].LateUpdate);

                foreach (MonoBehaviour mb in LiveSnapshot())
                    if (IsRunning(mb))
                        Run(s_Callbacks[mb].OnGUI);

                ResumeCoroutines(true, false);
                RunDestroys();
                SceneManager.FinishLoad();
                WakePending();
            }
            finally
            {
                InFrame = false;
                Time.s_InFixedStep = false;
            }
        }

        /// <summary>Frames of 0.02 s until that much real time has passed.</summary>
        public static void Run(float seconds)
        {
            int frames = Mathf.RoundToInt(seconds / 0.02f);
            for (int i = 0; i < frames && !Quit; i++)
                Tick(0.02f);
        }

        /// <summary>Destroys every object and clears Time, Input, timers and scene state.</summary>
        public static void Reset()
        {
            PlayerPrefs.Save();
            // Objects are dropped without OnDisable or OnDestroy, unlike Unity, which sends them
            // when a scene is torn down.
            foreach (GameObject go in s_Objects.ToArray())
                if (go.transform.parent == null)
                    Release(go, false);
            s_Objects.Clear();
            s_Pending.Clear();
            s_StartQueue.Clear();
            s_Live.Clear();
            s_Callbacks.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            s_FixedAccumulator = 0f;
            Quit = false;
            Time.Reset();
            Input.Reset();
            SceneManager.Reset();
            Application.Reset();
            Cursor.Reset();
            AudioListener.pause = false;
            AudioListener.volume = 1f;
        }

        static List<MonoBehaviour> LiveSnapshot()
        {
            return new List<MonoBehaviour>(s_Live);
        }

        static bool IsRunning(MonoBehaviour mb)
        {
            return mb.m_EnableNotified && mb.m_Started && !mb.m_Destroyed;
        }

        static void Run(Action callback)
        {
            if (callback == null)
                return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        static void WakePending()
        {
            while (s_Pending.Count > 0)
            {
                Component[] pending = s_Pending.ToArray();
                s_Pending.Clear();
                foreach (Component c in pending)
                    Refresh(c, true);
            }
        }

        static void RunStarts()
        {
            while (s_StartQueue.Count > 0)
            {
                Behaviour[] queue = s_StartQueue.ToArray();
                s_StartQueue.Clear();
                foreach (Behaviour b in queue)
                {
                    b.m_StartQueued = false;
                    if (b.m_Started || b.m_Destroyed)
                        continue;
                    if (!b.m_EnableNotified)
                        continue;
                    b.m_Started = true;
                    if (b is MonoBehaviour mb)
                        Messages.Send(mb, "Start", null);
                }
            }
        }

        /// <summary>
        /// Brings a component's lifecycle in line with its object's activity and its enabled flag:
        /// Awake once the object is active, OnEnable/OnDisable as it goes live or stops, Start queued.
        /// A component that has never woken, created between frames (the host building a scene),
        /// waits for the next frame, so that its references can be set first.
        /// </summary>
        internal static void Refresh(Component c, bool now)
        {
            if (c.m_Destroyed || !(c is Behaviour b))
                return;
            GameObject go = c.gameObject;
            bool active = go.activeInHierarchy;
            bool live = active && b.enabled;
            // Unity wakes a component inside AddComponent or Instantiate itself, whereas here,
            // outside a frame, Awake waits for the next Tick.
            if (!InFrame && !now && !b.m_Awoken && active)
            {
                if (!s_Pending.Contains(c))
                    s_Pending.Add(c);
                return;
            }
            if (active && !b.m_Awoken)
            {
                b.m_Awoken = true;
                if (b is MonoBehaviour awakeMb)
                    Messages.Send(awakeMb, "Awake", null);
                if (b.m_Destroyed)
                    return;
                active = go.activeInHierarchy;
                live = active && b.enabled;
            }
            MonoBehaviour mb = b as MonoBehaviour;
            if (live && !b.m_EnableNotified)
            {
                b.m_EnableNotified = true;
                if (mb != null)
                {
                    if (!s_Callbacks.ContainsKey(mb))
                    {
                        s_Callbacks[mb] = new Callbacks
                        {
                            FixedUpdate = Bind(mb, "FixedUpdate"),
                            Update = Bind(mb, "Update"),
                            LateUpdate = Bind(mb, "LateUpdate"),
                            OnGUI = Bind(mb, "OnGUI")
                        };
                        s_Live.Add(mb);
                    }
                    Messages.Send(mb, "OnEnable", null);
                }
                if (!b.m_Started && !b.m_StartQueued)
                {
                    b.m_StartQueued = true;
                    s_StartQueue.Add(b);
                }
            }
            else if (!live && b.m_EnableNotified)
            {
                b.m_EnableNotified = false;
                if (mb != null)
                    Messages.Send(mb, "OnDisable", null);
            }
            if (!active && mb != null && mb.m_Coroutines.Count > 0)
                mb.StopAllCoroutines();
        }

        static Action Bind(MonoBehaviour mb, string name)
        {
            MethodInfo m = Messages.Find(mb.GetType(), name);
            if (m == null || m.GetParameters().Length != 0)
                return null;
            if (m.ReturnType == typeof(void))
                return (Action)Delegate.CreateDelegate(typeof(Action), mb, m);
            return () => Messages.Call(mb, m, null);
        }

        /// <summary>Refreshes an object and its children after its activity may have changed.</summary>
        internal static void RefreshHierarchy(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                Refresh(c, false);
            foreach (Transform child in go.transform.m_Children.ToArray())
                RefreshHierarchy(child.gameObject);
        }

        internal static void AddCoroutine(Coroutine co)
        {
            s_Coroutines.Add(co);
        }

        static void ResumeCoroutines(bool endOfFrame, bool fixedStep)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (!co.m_Done && co.m_Owner.m_Destroyed)
                    co.m_Done = true;
                if (!co.m_Done && co.Ready(endOfFrame, fixedStep))
                    co.Step();
            }
            s_Coroutines.RemoveAll(co => co.m_Done);
            foreach (MonoBehaviour mb in s_Live)
                mb.m_Coroutines.RemoveAll(co => co.m_Done);
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            InvokeTimer t = new InvokeTimer { Target = target, Method = method, Due = Time.time + time, Repeat = repeat, Frame = Time.frameCount };
            s_Invokes.Add(t);
            target.m_Invokes.Add(t);
        }

        static void RunInvokes()
        {
            foreach (InvokeTimer t in s_Invokes.ToArray())
            {
                if (t.Cancelled || t.Target.m_Destroyed || Time.time < t.Due || Time.frameCount <= t.Frame)
                    continue;
                if (t.Repeat > 0f)
                {
                    t.Due += t.Repeat;
                }
                else
                {
                    t.Cancelled = true;
                    t.Target.m_Invokes.Remove(t);
                }
                if (Messages.Find(t.Target.GetType(), t.Method) == null)
                    Debug.LogError("Trying to Invoke method: " + t.Target.GetType().Name + "." + t.Method + " couldn't be called.");
                else
                    Messages.Send(t.Target, t.Method, null);
            }
            s_Invokes.RemoveAll(t => t.Cancelled || t.Target.m_Destroyed);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_Destroys.Add((obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (var d in s_Destroys.ToArray())
                if (Time.time >= d.due)
                {
                    s_Destroys.Remove(d);
                    DestroyNow(d.obj);
                }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null)
                return;
            if (obj is GameObject go)
            {
                // Taken off its parent first: a destroyed transform no longer Equals itself.
                Transform parent = go.transform.parent;
                if (parent != null)
                    parent.m_Children.Remove(go.transform);
                Release(go, true);
            }
            else if (obj is Transform t)
            {
                Debug.LogError("Can't destroy Transform component of '" + t.name + "'.");
            }
            else if (obj is Component c)
            {
                ReleaseComponent(c, true);
                c.gameObject.m_Components.Remove(c);
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        static void Release(GameObject go, bool notify)
        {
            if (go.m_Destroyed)
                return;
            foreach (Transform child in go.transform.m_Children.ToArray())
                Release(child.gameObject, notify);
            foreach (Component c in go.m_Components.ToArray())
                ReleaseComponent(c, notify);
            go.m_Destroyed = true;
            s_Objects.Remove(go);
        }

        static void ReleaseComponent(Component c, bool notify)
        {
            if (c.m_Destroyed)
                return;
            if (c is MonoBehaviour mb)
            {
                if (notify && mb.m_EnableNotified)
                {
                    mb.m_EnableNotified = false;
                    Messages.Send(mb, "OnDisable", null);
                }
                if (notify && mb.m_Awoken)
                    Messages.Send(mb, "OnDestroy", null);
                mb.StopAllCoroutines();
                mb.CancelInvoke();
                s_Live.Remove(mb);
                s_Callbacks.Remove(mb);
            }
            c.m_Destroyed = true;
        }

        /// <summary>Destroys what a scene load unloads: every root object not kept by DontDestroyOnLoad.</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.transform.parent == null && !go.m_DontDestroyOnLoad)
                    DestroyNow(go);
            s_Destroys.RemoveAll(d => d.obj == null);
        }

        /// <summary>Unity calls OnApplicationQuit on every script before it ends.</summary>
        internal static void SendQuit()
        {
            foreach (GameObject go in Objects())
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed)
                        Messages.Send(mb, "OnApplicationQuit", null);
        }
    }
}
