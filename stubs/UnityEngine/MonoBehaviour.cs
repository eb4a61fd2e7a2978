// Engine stand-in: MonoBehaviour with Unity's coroutines and Invoke timers. PlayerLoop resumes
// them each frame; WaitForSeconds and Invoke run on scaled time, so timeScale 0 holds them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    /// <summary>
    /// Unity derives WaitForSecondsRealtime from CustomYieldInstruction, which is an IEnumerator.
    /// This stub derives it from YieldInstruction, so Coroutine.Step never pushes it as a nested
    /// routine. Instead, Ready times it against Time.realtimeSinceStartup.
    /// </summary>
    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSecondsRealtime(float time)
        {
            m_Seconds = time;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Waiting;
        internal float m_ResumeAt;
        internal int m_YieldFrame;
        internal bool m_Done;

        /// <summary>Runs the coroutine until its next yield (or its end).</summary>
        internal void Step()
        {
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_Done = true;
                    return;
                }
                if (m_Done)
                    return;
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0)
                        m_Done = true;
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Waiting = current;
                m_YieldFrame = Time.frameCount;
                if (current is WaitForSeconds wait)
                    m_ResumeAt = Time.time + wait.m_Seconds;
                else if (current is WaitForSecondsRealtime real)
                    m_ResumeAt = Time.realtimeSinceStartup + real.m_Seconds;
                return;
            }
        }

        internal bool Ready(bool endOfFrame, bool fixedStep)
        {
            object w = m_Waiting;
            if (w is WaitForEndOfFrame)
                return endOfFrame;
            if (endOfFrame)
                return false;
            if (w is WaitForFixedUpdate)
                return fixedStep;
            if (fixedStep)
                return false;
            if (Time.frameCount <= m_YieldFrame)
                return false;
            if (w is WaitForSeconds)
                return Time.time >= m_ResumeAt;
            if (w is WaitForSecondsRealtime)
                return Time.realtimeSinceStartup >= m_ResumeAt;
            if (w is Coroutine other)
                return other.m_Done;
            return true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        [NonSerialized] internal readonly List<PlayerLoop.InvokeTimer> m_Invokes = new List<PlayerLoop.InvokeTimer>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Begin(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Messages.Find(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            return Begin(Messages.Call(this, m, args) as IEnumerator, methodName);
        }

        Coroutine Begin(IEnumerator routine, string methodName)
        {
            if (routine == null)
                return null;
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Owner = this, m_Root = routine, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            m_Coroutines.Add(co);
            PlayerLoop.AddCoroutine(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_Coroutines)
                if (co.m_Root == routine)
                    co.m_Done = true;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
                routine.m_Done = true;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in m_Coroutines)
                if (co.m_MethodName == methodName)
                    co.m_Done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in m_Coroutines)
                co.m_Done = true;
            m_Coroutines.Clear();
        }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            foreach (PlayerLoop.InvokeTimer t in m_Invokes)
                t.Cancelled = true;
            m_Invokes.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            foreach (PlayerLoop.InvokeTimer t in m_Invokes)
                if (t.Method == methodName)
                    t.Cancelled = true;
            m_Invokes.RemoveAll(t => t.Method == methodName);
        }

        public bool IsInvoking()
        {
            return m_Invokes.Count > 0;
        }

        public bool IsInvoking(string methodName)
        {
            return m_Invokes.Exists(t => t.Method == methodName);
        }
    }
}
