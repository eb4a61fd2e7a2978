// Asset stand-in for UFPS, the first-person player asset: its timer, which calls a method back
// after some game time (scaled by Time.timeScale, so a paused game holds it), and its time scale.
// The timers are run each frame by one hidden vp_Timer object, kept across scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public class vp_Timer : MonoBehaviour
{
    public delegate void Callback();

    /// <summary>Names one pending callback so that it can be cancelled.</summary>
    public class Handle
    {
        internal Event m_Event;

        /// <summary>True while the callback it names is waiting.</summary>
        public bool Active
        {
            get { return m_Event != null && s_Events.Contains(m_Event); }
        }

        public void Cancel()
        {
            if (m_Event != null)
                s_Events.Remove(m_Event);
            m_Event = null;
        }
    }

    internal sealed class Event
    {
        public float Due;
        public Callback Callback;
        public Handle Handle;
    }

    static readonly List<Event> s_Events = new List<Event>();
    static vp_Timer s_Runner;

    /// <summary>
    /// Calls callback once delay seconds of game time have passed. A handle names the call so it
    /// can be cancelled; a handle already naming a waiting call cancels that one first.
    /// </summary>
    public static void In(float delay, Callback callback, Handle timerHandle = null)
    {
        if (callback == null)
        {
            Debug.LogError("vp_Timer.In: callback is null.");
            return;
        }
        EnsureRunner();
        if (timerHandle != null)
            timerHandle.Cancel();
        Event e = new Event { Due = Time.time + Mathf.Max(0f, delay), Callback = callback, Handle = timerHandle };
        s_Events.Add(e);
        if (timerHandle != null)
            timerHandle.m_Event = e;
    }

    /// <summary>Cancels every waiting callback.</summary>
    public static void CancelAll()
    {
        foreach (Event e in s_Events)
            if (e.Handle != null && e.Handle.m_Event == e)
                e.Handle.m_Event = null;
        s_Events.Clear();
    }

    static void EnsureRunner()
    {
        if (s_Runner != null)
            return;
        // A new world (the old runner went with it): callbacks left from it are dropped.
        CancelAll();
        GameObject go = new GameObject("vp_Timer");
        go.hideFlags = HideFlags.HideAndDontSave;
        DontDestroyOnLoad(go);
        s_Runner = go.AddComponent<vp_Timer>();
    }

    void Update()
    {
        if (s_Runner != this)
            return;
        float now = Time.time;
        foreach (Event e in s_Events.ToArray())
        {
            if (now < e.Due || !s_Events.Contains(e))
                continue;
            s_Events.Remove(e);
            if (e.Handle != null && e.Handle.m_Event == e)
                e.Handle.m_Event = null;
            try
            {
                e.Callback();
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }
    }
}

public static class vp_TimeUtility
{
    /// <summary>The game's time scale, Time.timeScale.</summary>
    public static float TimeScale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
}
